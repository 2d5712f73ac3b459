/*
 * Passes ParseDwlText a short description made of a comment line and $KEY: value lines. It checks
 * the application, the download path, and a version between 6.0 and 6.2, and that empty text
 * returns false.
 */
using System;
using melveLia.MedullaClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class UpdateCheckTests
    {
        [Fact]
        public void ParseDwlTextReadsVersionAndLinksAndRejectsEmptyText()
        {
            var data = new MedullaUpdateCheckClr.CData();
            string text = "# update file\n$FORMAT: 1.0\n$APP: Prodrenalin\n$VER: 6.1.2\n$WSETUP64: https://downloads.example/setup.exe\n";

            Assert.True(MedullaUpdateCheckClr.ParseDwlText(text, data));
            Assert.Equal("Prodrenalin", data.Application);
            Assert.Equal("https://downloads.example/setup.exe", data.DownloadPath);
            Assert.True(data.Version > new Version(6, 0));
            Assert.False(data.Version > new Version(6, 2));

            Assert.False(MedullaUpdateCheckClr.ParseDwlText("", new MedullaUpdateCheckClr.CData()));
        }
    }
}
