// Stand-in for the ink analysis of the Tablet PC SDK (System.Windows.Ink.InkAnalyzer and the types
// around it), which ships with Windows only and is on no package registry. It has the shape
// PresenterCore's InkLayer.Recognize uses: it takes strokes and recognizes nothing, so it gives no
// alternates and an empty recognized string. Install the SDK's IAWinFX to get real recognition.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Windows.Ink
{
    /// <summary>
    /// Collects strokes for analysis. Analysis finds nothing in them.
    /// </summary>
    public class InkAnalyzer : IDisposable
    {
        private readonly StrokeCollection _strokes = new StrokeCollection();

        public void AddStrokes(StrokeCollection strokesToAdd)
        {
            _strokes.Add(strokesToAdd);
        }

        public void Analyze()
        {
        }

        public string GetRecognizedString()
        {
            return string.Empty;
        }

        public AnalysisAlternateCollection GetAlternates(StrokeCollection strokes, int maximumAlternates)
        {
            return new AnalysisAlternateCollection(new List<AnalysisAlternate>());
        }

        public void Dispose()
        {
            _strokes.Clear();
        }
    }

    /// <summary>
    /// One recognition alternate.
    /// </summary>
    public class AnalysisAlternate
    {
        public string RecognizedString { get; private set; }
    }

    /// <summary>
    /// The alternates of an analysis, most likely first.
    /// </summary>
    public class AnalysisAlternateCollection : ReadOnlyCollection<AnalysisAlternate>
    {
        public AnalysisAlternateCollection(IList<AnalysisAlternate> alternates) : base(alternates)
        {
        }
    }
}
