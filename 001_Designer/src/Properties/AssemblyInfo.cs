using System.Runtime.CompilerServices;

// The tests reach the internal controls (SizeComboBox, FontComboBox, LayerInfoDataGrid).
[assembly: InternalsVisibleTo("Designer.Tests")]
