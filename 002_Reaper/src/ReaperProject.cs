/*
 * Holds a parsed or built project and writes it back out as project text. Three constructors fill
 * either a flat track list or a folder-to-children dictionary. Save or SaveWithFolders then hands
 * the project to the matching template through its Session and renders it to a file.
 */
using System.Collections.Generic;
using System.Linq;

namespace Reaper
{
    public class ReaperProject
    {
        public List<ReaperMarker> Markers { get; set; }
        public List<ReaperTrack> Tracks { get; set; }
        public Dictionary<ReaperTrack, List<ReaperTrack>> FolderTracks { get; set; }
        public string ReaperVersion { get; set; }
        public string TrackType { get; set; }

        public ReaperProject(IEnumerable<ReaperTrack> tracks, string reaperVersion = "4.13")
        {
            this.Tracks = tracks.ToList();
            this.ReaperVersion = reaperVersion;
            this.Markers = new List<ReaperMarker>();
        }

        public ReaperProject(string reaperVersion = "4.13")
        {
            this.Markers = new List<ReaperMarker>();
            this.Tracks = new List<ReaperTrack>();
            this.ReaperVersion = reaperVersion;
        }

        /// <summary>
        /// Only this constructor fills FolderTracks, which SaveWithFolders reads. The other two
        /// fill Tracks, which Save reads.
        /// </summary>
        public ReaperProject(Dictionary<ReaperTrack, List<ReaperTrack>> tracks, string reaperVersion = "4.13")
        {
            this.FolderTracks = tracks;
            this.ReaperVersion = reaperVersion;
            this.Markers = new List<ReaperMarker>();
        }

        public void SaveWithFolders(string filePath)
        {

            var generator = new ReaperProjectTemplateFolders
            {
                Session =
                    new System.Collections.Concurrent.ConcurrentDictionary<string, object>()
            };
            // Session must hold the project before Initialize, which copies it into the template;
            // without that step TransformText finds no project. WriteAllText replaces any existing
            // file.
            generator.Session["ReaperProject"] = this;
            generator.Initialize();
            System.IO.File.WriteAllText(filePath, generator.TransformText());
        }
        public void Save(string filePath)
        {

            var generator = new ReaperProjectTemplate
            {
                Session =
                    new System.Collections.Concurrent.ConcurrentDictionary<string, object>()
            };
            generator.Session["ReaperProject"] = this;
            generator.Initialize();
            System.IO.File.WriteAllText(filePath, generator.TransformText());
        }


    }
}
