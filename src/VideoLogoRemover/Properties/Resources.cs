/*
 * Fixed English messages for choosing the output folder; as constants they are copied into every
 * place that uses them.
 */
namespace VideoLogoRemover.Properties
{
    public static class Resources
    {
        public const string same_as_original = "Same as original";
        public const string source_not_defined = "No video is loaded, so there is no source folder.";
        public const string path_empty = "Please enter or choose an output folder.";
        public const string error_out_dir = "The output folder could not be created.";
    }
}
