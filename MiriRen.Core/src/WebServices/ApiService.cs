// Stand-in for the client of MiriRen's sign-in service: the service is not rebuilt, so nobody is
// ever signed in (User.Uid is 0), SigninCallback is never raised and LogoutUser only clears the user.
using System;
using MiriRen.Core.Models;

namespace MiriRen.Core.WebServices
{
    /// <summary>
    /// 用户登录服务（替身：没有登录服务，始终无人登录）
    /// </summary>
    public class ApiService
    {
        private static readonly ApiService instance = new ApiService();

        public static ApiService Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 当前用户；Uid 为 0 表示没有登录
        /// </summary>
        public MiriRenUser User { get; private set; }

        /// <summary>
        /// 用户登录完成后触发
        /// </summary>
        public event Action SigninCallback;

        private ApiService()
        {
            this.User = new MiriRenUser();
        }

        /// <summary>
        /// 注销当前用户
        /// </summary>
        public void LogoutUser()
        {
            this.User = new MiriRenUser();
        }
    }
}
