/*
 * Plain data classes for a list of videos, each with annotations whose Start, End, Label, Text and
 * Comment values are all held as strings.
 */
using System.Collections.Generic;

namespace VideoAnnotator
{
    public class VideoCollection
    {
        public List<VideoItem> Videos { get; set; }
    }

    public class VideoItem
    {
        public string Video { get; set; }
        public List<VideoAnnotation> Annotations { get; set; }
    }

    public class VideoAnnotation
    {
        public string Start { get; set; }
        public string End { get; set; }
        public string Label { get; set; }
        public string Text { get; set; }
        public string Comment { get; set; }
    }
}
