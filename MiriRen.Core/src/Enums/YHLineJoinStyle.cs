/*
 * Line join styles with explicit values 1 to 3, each tagged with EnumDescription text.
 */
using WelteRo;

namespace MiriRen.Core.Enums
{
    public enum YHLineJoinStyle
    {
        [EnumDescription("棱台")]
        Bevel = 2,
        [EnumDescription("斜接")]
        Miter = 3,
        [EnumDescription("圆")]
        Round =1
    }
}
