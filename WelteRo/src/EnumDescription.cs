using System;

namespace WelteRo
{
    /// <summary>
    /// 枚举值的中文说明
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescription : Attribute
    {
        public EnumDescription(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }
}
