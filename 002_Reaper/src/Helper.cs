/*
 * Reads a REAPER project text file into a ReaperProject by plain string splitting, and supplies
 * the character filter used on clip names and numbers. Markers come from every line containing
 * MARKER. The version, tracks and clips come from cutting the text at each '<' into blocks and
 * walking them in order. A TRACK block owns every block up to the next TRACK block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Reaper
{
    public static class Helper
    {
        /// <summary>
        /// Keeps letters, digits, '.' and '_' and drops everything else, so "\"vox take-2.wav\""
        /// becomes "voxtake2.wav". The input must not be null.
        /// </summary>
        public static string GetCleanString(this string dirtyString)
        {
            return new string(
                (from p in dirtyString
                 where char.IsLetterOrDigit(p) || p == '.' || p == '_'
                 select p).ToArray());
        }

        /// <summary>
        /// The file must already exist. Its text is read whole and then scanned twice: by lines for
        /// markers, and by '&lt;' blocks for everything else. A REAPER_PROJECT block replaces the
        /// default version "4.13".
        /// </summary>
        public static ReaperProject ParseReaperProject(string path)
        {
            //get content from file
            var project = new ReaperProject("4.13");
            string content;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                using (var reader = new StreamReader(stream))
                {
                    content = reader.ReadToEnd();
                }
            }

            //make array of lines from content
            string[] contentLines = content.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            //get markers
            string[] markerLines = contentLines.Where(p => p.Contains("MARKER")).ToArray();
            project.Markers = new List<ReaperMarker>();
            // Each marker line is read by space position: field 2 is the position and field 3 the
            // name, which REAPER quotes when it holds spaces.
            for (int i = 0; i < markerLines.Length; i++)
            {
                // Example: in `MARKER 2 30.5 "Verse One" 0`, field 3 starts with a quote, so the
                // name is the text between the first two quotes, Verse One. The invariant culture
                // parses 30.5 the same way under any locale.
                project.Markers.Add(new ReaperMarker
                {
                    Name = markerLines[i].Trim().Split(' ')[3].StartsWith("\"") ? markerLines[i].Split('"')[1] : markerLines[i].Trim().Split(' ')[3],
                    Position = Double.Parse(markerLines[i].Trim().Split(' ')[2], CultureInfo.InvariantCulture)
                });
            }

            //get tracks
            string[] contentBlocks = content.Split('<');
            // Each block starts with its tag word. The inner loop below advances i past a track's
            // blocks, so the for step then lands on the next TRACK block.
            for (int i = 0; i < contentBlocks.Length; i++)
            {
                switch (contentBlocks[i].Split(' ')[0].ToUpper())
                {
                    //get info about reaper project
                    case "REAPER_PROJECT":
                        // `REAPER_PROJECT 0.1 "4.13"` splits into three tokens, and the third,
                        // with its quotes removed, is 4.13.
                        project.ReaperVersion = contentBlocks[i]
                            .Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)[2]
                            .Replace("\"", "");
                        break;
                    //get info about tracks
                    case "TRACK":
                        ReaperTrack track = new ReaperTrack();
                        string[] trackPropertyArr = contentBlocks[i].Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        // A TRACK block is expected to hold a line containing NAME; the first such
                        // line is used.
                        string nameProp = trackPropertyArr.FirstOrDefault(p => p.Contains("NAME"));

                        // The test is case-insensitive over the whole NAME line, so `NAME "Crowd
                        // Shouted"` gives SHOUTED and any other name gives SPOKEN.
                        if (nameProp.ToUpper().Contains("SHOUTED"))
                        {
                            track.ProjectionType = "SHOUTED";
                        }
                        else
                        {
                            track.ProjectionType = "SPOKEN";
                        }

                        // Everything after NAME is the name, so "Lead Vocal" stays whole.
                        track.Name = nameProp
                            .Trim()
                            .Split(new[] { ' ' }, 2)[1]
                            .Replace("\"", string.Empty);


                        //get information about CLIPS into TRACK
                        while (i + 1 < contentBlocks.Length && contentBlocks[i + 1].Split(' ')[0].ToUpper() != "TRACK")
                        {
                            // Blocks that are not ITEM leave currentClip null and add nothing.
                            // This skips chunks such as the SOURCE WAVE block, which is read
                            // together with its ITEM.
                            i++;
                            ReaperTrack.Clip currentClip = null;
                            // Splitting at line breaks as well lets ITEM match when a newline
                            // follows it directly.
                            if (contentBlocks[i].Split(' ', '\r', '\n')[0].ToUpper().Equals("ITEM"))
                            {
                                currentClip = new ReaperTrack.Clip();
                                string[] itemPropertyArr = contentBlocks[i].Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                                // `NAME "vox take 1.wav"` keeps the text after the first space and
                                // cleans it to voxtake1.wav.
                                currentClip.ClipName = itemPropertyArr
                                    .FirstOrDefault(p => p.Contains("NAME"))
                                    .Trim()
                                    .Split(new[] { ' ' }, 2)[1];
                                currentClip.ClipName = currentClip.ClipName.GetCleanString();
                                currentClip.Position =
                                    Double.Parse(
                                        itemPropertyArr.FirstOrDefault(p => p.Contains("POSITION")).Trim().Split(' ')[1].GetCleanString(), CultureInfo.InvariantCulture);
                                currentClip.Length =
                                    Double.Parse(
                                        itemPropertyArr.FirstOrDefault(p => p.Contains("LENGTH")).Trim().Split(' ')[1].GetCleanString(), CultureInfo.InvariantCulture);
                            }
                            //get clip file path
                            if (currentClip != null && i + 1 < contentBlocks.Length)
                            {
                                // The source must be the very next block, and its first line must
                                // read SOURCE WAVE in any case. Otherwise the clip keeps a null
                                // SourceWave.
                                string[] sourceWavePropertyArr = contentBlocks[i + 1].Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                                if (sourceWavePropertyArr[0].ToUpper() == "SOURCE WAVE")
                                {
                                    currentClip.SourceWave = sourceWavePropertyArr
                                        .FirstOrDefault(p => p.Contains("FILE"))
                                        .Trim()
                                        .Split(new[] { ' ' }, 2)[1].Replace("\"", string.Empty);
                                }
                            }
                            if (currentClip != null)
                            {
                                track.Clips.Add(currentClip);
                            }
                        }
                        project.Tracks.Add(track);
                        break;
                }
            }
            return project;
        }
    }
}
