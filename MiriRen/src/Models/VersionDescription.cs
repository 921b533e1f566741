/*
 * Holds a version code together with its text description.
 */
namespace MiriRen.Models
{
    public class VersionDescription
    {
        public string VersionCode { get; set; }
        public string Description { get; set; }
    }
}
