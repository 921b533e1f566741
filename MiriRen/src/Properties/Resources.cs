/*
 * Supplies the images for the ribbon buttons as static properties. Every getter calls Placeholder,
 * so each read builds a new 32×32 bitmap and nothing is cached. Because of this, all images look
 * the same. Each caller receives its own Bitmap object, which is IDisposable, and it belongs to
 * that caller.
 */
using System.Drawing;

namespace MiriRen.Properties
{
    /// <summary>
    /// 功能区按钮的图片。图片文件不在项目中，每个都是一张 32×32 的空白（透明）占位图片
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Central factory for every image property, so changing the size or the drawing happens in
        /// one place. new Bitmap(width, height) creates a 32-bit ARGB image whose pixels start at
        /// zero, which is what makes it transparent.
        /// </summary>
        private static Bitmap Placeholder()
        {
            // Allocates a new GDI+ bitmap on every call. Reading the same property twice gives two
            // distinct objects, so a comparison by reference never matches.
            return new Bitmap(32, 32);
        }

        /// <summary>
        /// Each property name is the key the ribbon looks up. The getter runs on every read, so the
        /// image is rebuilt whenever the ribbon asks again.
        /// </summary>
        internal static Bitmap addin_donate { get { return Placeholder(); } }
        internal static Bitmap addin_folder { get { return Placeholder(); } }
        internal static Bitmap addin_logo { get { return Placeholder(); } }
        internal static Bitmap addin_qq { get { return Placeholder(); } }
        internal static Bitmap addin_setting { get { return Placeholder(); } }
        internal static Bitmap addin_sina { get { return Placeholder(); } }
        internal static Bitmap addin_update { get { return Placeholder(); } }
        internal static Bitmap addin_website { get { return Placeholder(); } }
        internal static Bitmap file_gif { get { return Placeholder(); } }
        internal static Bitmap file_ppt { get { return Placeholder(); } }
        internal static Bitmap file_ppt_img { get { return Placeholder(); } }
        internal static Bitmap file_ppt_sel { get { return Placeholder(); } }
        internal static Bitmap file_qq { get { return Placeholder(); } }
        internal static Bitmap file_word { get { return Placeholder(); } }
        internal static Bitmap font_export { get { return Placeholder(); } }
        internal static Bitmap font_toImage { get { return Placeholder(); } }
        internal static Bitmap layout_align { get { return Placeholder(); } }
        internal static Bitmap layout_deleteOverShapes { get { return Placeholder(); } }
        internal static Bitmap layout_inner { get { return Placeholder(); } }
        internal static Bitmap layout_movoLayout { get { return Placeholder(); } }
        internal static Bitmap layout_placeHolder { get { return Placeholder(); } }
        internal static Bitmap layout_reverseOrder { get { return Placeholder(); } }
        internal static Bitmap layout_useBlank { get { return Placeholder(); } }
        internal static Bitmap menu_addShape { get { return Placeholder(); } }
        internal static Bitmap menu_boolean { get { return Placeholder(); } }
        internal static Bitmap menu_line { get { return Placeholder(); } }
        internal static Bitmap menu_lineExpand { get { return Placeholder(); } }
        internal static Bitmap menu_mirrorCopy { get { return Placeholder(); } }
        internal static Bitmap menu_nodes { get { return Placeholder(); } }
        internal static Bitmap menu_position { get { return Placeholder(); } }
        internal static Bitmap menu_select { get { return Placeholder(); } }
        internal static Bitmap menu_shapeEdit { get { return Placeholder(); } }
        internal static Bitmap menu_svg { get { return Placeholder(); } }
    }
}
