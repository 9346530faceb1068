/*
 * Reads the project named by the first argument and prints its version, markers, tracks and clips.
 * It then writes that project as it is to the second path. Next it groups the tracks by projection
 * type and makes one new track, named after each type, to head its group. It writes this folder
 * project, with the same version and markers, to the third path through SaveWithFolders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reaper.Example
{
    /// <summary>
    /// Reads a project file, prints what it holds, and writes it again as a flat track list and
    /// with one folder track for each projection type.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly three paths are needed; any other count prints the usage and returns 2,
            // which stays apart from the 0 of success.
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: <project to read> <flat project to write> <folder project to write>");
                return 2;
            }
            ReaperProject project = Helper.ParseReaperProject(args[0]);
            Console.WriteLine("version " + project.ReaperVersion);
            foreach (var marker in project.Markers)
            {
                Console.WriteLine("marker {0} at {1}", marker.Name, marker.Position);
            }
            foreach (var track in project.Tracks)
            {
                Console.WriteLine("track {0} ({1})", track.Name, track.ProjectionType);
                foreach (var clip in track.Clips)
                {
                    Console.WriteLine("    clip {0} at {1}, length {2}, source {3}", clip.ClipName, clip.Position, clip.Length, clip.SourceWave);
                }
            }
            project.Save(args[1]);

            var folders = new Dictionary<ReaperTrack, List<ReaperTrack>>();
            // Each distinct projection type gives one folder; for example, tracks of types SPOKEN,
            // SHOUTED and SPOKEN give a SPOKEN folder holding two tracks and a SHOUTED folder
            // holding one.
            foreach (var group in project.Tracks.GroupBy(p => p.ProjectionType))
            {
                folders.Add(new ReaperTrack { Name = group.Key }, group.ToList());
            }
            var folderProject = new ReaperProject(folders, project.ReaperVersion) { Markers = project.Markers };
            folderProject.SaveWithFolders(args[2]);
            Console.WriteLine("wrote {0} and {1}", args[1], args[2]);
            return 0;
        }
    }
}
