/*
 * Plain data for one color: per-language note sets and their joined searchable text, measurement
 * details and tags, plus BridgedColor, which links a measured color to the fan-deck color it
 * matches. ColorConditions is untyped; the example and tests set it to the owning palette.
 */
using System;
using System.Collections.Generic;

namespace WelroLio.Core.ColorObjects
{
    public class Color
    {
        public List<ColorNoteSet> ColorNoteSets { get; } = new List<ColorNoteSet>();
        public string SearchableColorNote { get; set; }
        public DateTime MeasurementDate { get; set; }
        public string MeasurementDeviceName { get; set; }
        public string MeasurementDeviceSerialNumber { get; set; }
        public string MeasurementAudioLocalRelativeUriPath { get; set; }
        public string Tags { get; set; }
        public Color BridgedColor { get; set; }
        public object ColorConditions { get; set; }
    }
}
