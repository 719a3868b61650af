using System.Drawing;
using System.IO;
using global::SytaVo.Pliki;
using Xunit;

namespace Tests.SytaVoShared
{
    public class PlikObrazTests
    {
        // The thumbnail of an attached file (file list, file editor, mail list): a picture larger
        // than the box is scaled into it, a small one is shown as it is, and a file that is no
        // picture still gets an image.
        [Fact]
        public void GetImage_FitsThePictureIntoTheBox()
        {
            string duzy = Path.GetTempFileName() + ".png", maly = Path.GetTempFileName() + ".png", tekst = Path.GetTempFileName();
            using (var b = new Bitmap(300, 200)) b.Save(duzy);
            using (var b = new Bitmap(10, 12)) b.Save(maly);
            File.WriteAllText(tekst, "notatka");

            Assert.Equal(new Size(73, 73), PlikObraz.GetImage(75, 75, duzy).Size);
            Assert.Equal(new Size(10, 12), PlikObraz.GetImage(75, 75, maly).Size);
            Assert.NotNull(PlikObraz.GetImage(75, 75, tekst));
        }
    }
}
