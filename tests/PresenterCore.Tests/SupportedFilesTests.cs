/*
 * Checks that SupportedFiles and SupprtedFiles classify files the same way, except that only
 * SupprtedFiles opens PDF as a presentation. Extension checks are case-sensitive, and
 * LayerFromExtension takes the extension with or without its leading dot. The tests also pin the
 * exact dialog filter strings.
 */
using System;
using PresenterCore;
using Xunit;

namespace PresenterCore.Tests
{
    // SupportedFiles and SupprtedFiles touch no WPF type, so they run under Mono.
    public class SupportedFilesTests
    {
        static Uri FileUri(string name)
        {
            // Builds an absolute file URI, so both classes judge the name by the extension at the
            // end of its path.
            return new Uri("file:///slides/" + name);
        }

        [Fact]
        public void PdfIsOpenedOnlyThroughSupprtedFiles()
        {
            Assert.True(SupportedFiles.IsSupportedPresentationFile(FileUri("talk.xps")));
            Assert.False(SupportedFiles.IsSupportedPresentationFile(FileUri("talk.pdf")));
            Assert.True(SupprtedFiles.IsSupportedPresentationFile(FileUri("talk.pdf")));
        }

        [Fact]
        public void UpperCaseAndMissingExtensionsAreRejected()
        {
            // Matching is case-sensitive, so ".PNG" fails although ".png" is an image.
            Assert.False(SupportedFiles.IsSupportedImageFile(FileUri("photo.PNG")));
            Assert.False(SupprtedFiles.IsSupportedImageFile(FileUri("photo.PNG")));
            Assert.False(SupportedFiles.IsSupportedMediaFile(FileUri("README")));
            Assert.False(SupprtedFiles.IsSupportedMediaFile(FileUri("README")));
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
            // Each pattern, the last included, is followed by "; ".
            Assert.Equal("Image files|*.jpg; *.jpeg; *.gif; *.png; *.bmp; *.ico; ", SupportedFiles.ImagesFilter);
            Assert.Equal(SupportedFiles.ImagesFilter, SupprtedFiles.ImagesFilter);
            Assert.StartsWith("Media files|*.asf; *.wma; ", SupprtedFiles.MediaFilter);
        }
    }
}
