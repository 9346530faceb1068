/*
 * Checks ReaperProject and Helper through files in the temp folder. A saved project must parse
 * back with its version, markers, tracks and clips, and the projection type follows the track
 * name. SaveWithFolders must write each folder ahead of its tracks, a clip with no LENGTH line
 * must fail to parse, and GetCleanString must keep only some characters. SaveAndParse and the
 * failing-parse test delete their file in a finally block, so a throw leaves no file behind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Reaper;
using Xunit;

namespace Tests
{
    public class ReaperTests
    {
        private static ReaperTrack Track(string name, params ReaperTrack.Clip[] clips)
        {
            var track = new ReaperTrack { Name = name };
            track.Clips.AddRange(clips);
            return track;
        }

        private static ReaperTrack.Clip Clip(string name, double position, double length)
        {
            // The source path holds a space, so the round trip checks that quoted values
            // containing spaces come back whole.
            return new ReaperTrack.Clip { ClipName = name, Position = position, Length = length, SourceWave = "my audio/" + name };
        }

        private static ReaperProject SaveAndParse(ReaperProject project)
        {
            string path = Path.GetTempFileName();
            try
            {
                project.Save(path);
                return Helper.ParseReaperProject(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SavedProjectParsesBackTheSame()
        {
            var project = new ReaperProject(new[] { Track("Lead Vocal", Clip("one.wav", 0.5, 4.25), Clip("two.wav", 6, 1.125)), Track("Empty") }, "5.98");
            project.Markers.Add(new ReaperMarker { Name = "Intro", Position = 1.5 });
            project.Markers.Add(new ReaperMarker { Name = "Verse one", Position = 12 });
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under a German culture, culture-dependent formatting writes 1.5 as 1,5. Saving and
            // parsing under it checks that numbers such as 4.25 and 1.125 still come back
            // unchanged. The old culture is restored in finally so other tests see the usual one.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            ReaperProject read;
            try
            {
                read = SaveAndParse(project);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal("5.98", read.ReaperVersion);
            Assert.Equal(new[] { "Intro 1.5", "Verse one 12" }, read.Markers.Select(p => p.Name + " " + p.Position));
            // Track order, and marker order above, must come back as they were added.
            Assert.Equal(new[] { "Lead Vocal", "Empty" }, read.Tracks.Select(p => p.Name));
            Assert.Equal(new[] { "one.wav 0.5 4.25 my audio/one.wav", "two.wav 6 1.125 my audio/two.wav" },
                read.Tracks[0].Clips.Select(p => p.ClipName + " " + p.Position + " " + p.Length + " " + p.SourceWave));
            // A track saved with no clips must come back with an empty list; a null list would
            // fail Assert.Empty.
            Assert.Empty(read.Tracks[1].Clips);
        }

        [Fact]
        public void TrackWhoseNameHoldsShoutedInAnyCaseIsShoutedAndAnyOtherSpoken()
        {
            // Guard_sHoUtEd holds "shouted" in mixed case and must get SHOUTED; Narrator holds no
            // such word and must get SPOKEN.
            ReaperProject read = SaveAndParse(new ReaperProject(new[] { Track("Guard_sHoUtEd"), Track("Narrator") }));

            Assert.Equal(new[] { "SHOUTED", "SPOKEN" }, read.Tracks.Select(p => p.ProjectionType));
        }

        [Fact]
        public void SaveWithFoldersWritesEachFolderBeforeItsTracksAndClips()
        {
            var folders = new Dictionary<ReaperTrack, List<ReaperTrack>>
            {
                { Track("SPOKEN"), new List<ReaperTrack> { Track("Narrator", Clip("one.wav", 1, 2)) } },
                { Track("SHOUTED"), new List<ReaperTrack> { Track("Guard", Clip("halt.wav", 3, 4)) } }
            };
            string path = Path.GetTempFileName();
            new ReaperProject(folders).SaveWithFolders(path);
            // Trimming each line and dropping blank ones keeps the check independent of
            // indentation and empty lines in the output.
            string[] lines = File.ReadAllLines(path).Select(p => p.Trim()).Where(p => p.Length > 0).ToArray();
            File.Delete(path);

            foreach (var folder in folders)
            {
                // From each folder's NAME line, the next eleven lines must give ISBUS 1 1 and the
                // folder's closing ">", then its one track with ISBUS 0 0, then that track's clip
                // and source file.
                int at = Array.IndexOf(lines, "NAME \"" + folder.Key.Name + "\"");
                ReaperTrack.Clip clip = folder.Value[0].Clips[0];
                Assert.Equal(new[] { "ISBUS 1 1", ">", "<TRACK", "NAME \"" + folder.Value[0].Name + "\"", "ISBUS 0 0", "<ITEM",
                    "NAME \"" + clip.ClipName + "\"", "POSITION " + clip.Position, "LENGTH " + clip.Length, "<SOURCE WAVE",
                    "FILE \"" + clip.SourceWave + "\"" }, lines.Skip(at + 1).Take(11));
            }
        }

        [Fact]
        public void ClipWithoutLengthThrows()
        {
            string path = Path.GetTempFileName();
            // The item has a NAME and a POSITION but no LENGTH line, and the parse is expected to
            // fail with NullReferenceException.
            File.WriteAllText(path, "<REAPER_PROJECT 0.1 \"5.98\"\n<TRACK \nNAME \"A\"\n<ITEM\nNAME \"a.wav\"\nPOSITION 1\n>\n>\n>\n");
            try
            {
                Assert.Throws<NullReferenceException>(() => Helper.ParseReaperProject(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void GetCleanStringKeepsLettersDigitsDotsAndUnderscores()
        {
            // The quotes, minus sign, spaces and ! are dropped, while the letters, digits, the dot
            // and the underscore stay in their order.
            Assert.Equal("1.5a_b9", "\"-1.5 a_b!9\"".GetCleanString());
        }
    }
}
