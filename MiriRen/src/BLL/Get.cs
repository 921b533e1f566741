/*
 * Finds the shape that an animation effect is attached to by comparing the effect's Shape with
 * each shape that MyMethod.GetSldShapes returns for the slide shown in the active window. The
 * result is null when no slide is shown, and also when nothing matches, in which case a message
 * box is shown first.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NetOffice.PowerPointApi;
using System.Windows;
using System.Windows.Forms.PropertyGridInternal;
using MiriRen.BLL;
using Ionic.Zip;
using NetOffice.OfficeApi;
using MiriRen.Core;
using MessageBox = System.Windows.Forms.MessageBox;

namespace MiriRen.BLL
{
    public static class Get
    {
        /// <summary>
        /// 获取动画对应的形状
        /// </summary>
        /// <param name="eff"></param>
        /// <returns></returns>
        public static Shape GetEffShp(Effect eff)
        {
            Slide slide = MyMethod.GetApp().ActiveWindow.View.Slide as Slide;
            // The view may show something other than a slide, in which case the cast yields null
            // and there is nothing to search.
            if (slide == null) return null;

            List<Shape> sldShps = new List<Shape>();
            sldShps.Clear();
            sldShps = MyMethod.GetSldShapes(slide);
            foreach (Shape sh in sldShps)
            {
                if (eff.Shape == sh)
                {
                    return sh;
                }
            }
            MessageBox.Show("该动画没有对应的形状" + "\n\n错误发生在方法【GetEffShp】里");

            return null;
        }
    }
}
