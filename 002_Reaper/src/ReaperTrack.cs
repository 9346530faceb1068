/*
 * Track data shared by the parser and templates. New tracks start with no clips and ISBUS "0 0",
 * which the folder template writes verbatim. Clip holds one item's name, position, length and
 * source file path.
 */
using System.Collections.Generic;

namespace Reaper
{
    public class ReaperTrack
    {

        public string Name { get; set; }
        public List<Clip> Clips { get; set; }
        public string ISBUS { get; set; }
        public string ProjectionType { get; set; }

        public ReaperTrack()
        {
            this.Clips = new List<Clip>();
            this.ISBUS = "0 0";
        }
        public class Clip
        {

            public string ClipName { get; set; }
            public double Position { get; set; }
            public double Length { get; set; }
            public string SourceWave { get; set; }
        }
    }
}
