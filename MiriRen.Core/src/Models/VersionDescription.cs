/*
 * Pairs a version code string with its description text; both start as null.
 */
namespace MiriRen.Core.Models
{
    public class VersionDescription
    {
        public string VersionCode { get; set; }
        public string Description { get; set; }
    }
}
