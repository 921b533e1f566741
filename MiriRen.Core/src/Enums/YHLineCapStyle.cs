/*
 * Line cap styles; each member except Mixed carries EnumDescription display text.
 */
using WelteRo;

namespace MiriRen.Core.Enums
{
    public enum YHLineCapStyle
    {
        /// <summary>
        /// The only negative value, and the only member without a description.
        /// </summary>
        msoLineCapMixed = -2,
        [EnumDescription("平")]
        msoLineCapFlat = 3,
        [EnumDescription("圆")]
        msoLineCapRound = 2,
        [EnumDescription("方")]
        msoLineCapSquare = 1
    }
}
