/*
 * A named project marker at a position, as parsed and saved.
 */
namespace Reaper
{
    public class ReaperMarker
    {

        public string Name { get; set; }
        public double Position { get; set; }
    }
}
