using System;
using PresenterCore;
using Xunit;

namespace PresenterCore.Tests
{
    // SupportedFiles and SupprtedFiles touch no WPF type, so they run under Mono.
    public class SupportedFilesTests
    {
        static Uri File(string name)
        {
            return new Uri("file:///slides/" + name);
        }

        [Fact]
        public void PdfIsOpenedOnlyThroughSupprtedFiles()
        {
            Assert.True(SupportedFiles.IsSupportedPresentationFile(File("talk.xps")));
            Assert.False(SupportedFiles.IsSupportedPresentationFile(File("talk.pdf")));
            Assert.True(SupprtedFiles.IsSupportedPresentationFile(File("talk.pdf")));
        }

        [Fact]
        public void UpperCaseAndMissingExtensionsAreRejected()
        {
            Assert.False(SupportedFiles.IsSupportedImageFile(File("photo.PNG")));
            Assert.False(SupprtedFiles.IsSupportedImageFile(File("photo.PNG")));
            Assert.False(SupportedFiles.IsSupportedMediaFile(File("README")));
            Assert.False(SupprtedFiles.IsSupportedMediaFile(File("README")));
        }

        [Theory]
        [InlineData(".png", LayerType.ImageLayer)]
        [InlineData("mp3", LayerType.MediaLayer)]
        [InlineData("pdf", LayerType.XpsLayer)]
        [InlineData(".docx", LayerType.NotSupported)]
        public void LayerFromExtensionPicksTheLayerType(string extension, LayerType expected)
        {
            Assert.Equal(expected, SupportedFiles.LayerFromExtension(extension));
            Assert.Equal(expected, SupprtedFiles.LayerFromExtension(extension));
        }

        [Fact]
        public void FiltersListEveryPattern()
        {
            Assert.Equal("Image files|*.jpg; *.jpeg; *.gif; *.png; *.bmp; *.ico; ", SupportedFiles.ImagesFilter);
            Assert.Equal(SupportedFiles.ImagesFilter, SupprtedFiles.ImagesFilter);
            Assert.StartsWith("Media files|*.asf; *.wma; ", SupprtedFiles.MediaFilter);
        }
    }
}
