/*
 * Pairs an animation effect type, held as an untyped object, with a description string and a kind
 * string.
 */
using System;
using NetOffice.PowerPointApi.Enums;
using NetOffice.PowerPointApi;

namespace MiriRen._03DAL
{
    /// <summary>
    /// 用于描述不同种类的动画类型
    /// </summary>
    public class AnimEffectDesc
    {
        public object Type { get; set; }
        public string Desc { get; set; }
        public string Kind { get; set; }
    }
}
