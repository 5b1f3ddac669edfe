/*
 * Attaches a generated JPEG in Edit Asset and syncs. The test then looks through the server's
 * files folder for a file with identical bytes and checks that an ItemsFiles row links that file's
 * name to ItemUID 1004.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace PribeVio.Tests
{
    public class AttachmentTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public AttachmentTests(ExampleServer server)
        {
            _server = server;
        }

        // Edit Asset's Attach Picture on NW-1004: the camera's photo, saved and synced, is in the server's file store as taken, linked to NW-1004
        [Fact]
        public void AnAssetsPhotoReachesTheServersFileStoreWithTheSameBytes()
        {
            string photo = Path.Combine(_server.Folder, "photo.jpg");
            // A 64 by 48 image with one coloured pixel gives a small, valid JPEG for the host's
            // photo command.
            using (var image = new SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgb24>(64, 48))
            {
                image[10, 20] = new SixLabors.ImageSharp.PixelFormats.Rgb24(200, 40, 40);
                SixLabors.ImageSharp.ImageExtensions.SaveAsJpeg(image, photo);
            }
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + Host.EditNW1004 + @"click btn_addAttachments
photo " + photo + @"
wait .jpg
click btnSaveOrDone_createEdit
wait activity act_assets
wait
" + Host.Sync);

            string files = Path.Combine(_server.Folder, "files");
            Assert.True(Directory.Exists(files), output);
            byte[] taken = File.ReadAllBytes(photo);
            // Assert.Single fails if no file or more than one file matches the photo's bytes, so
            // the photo must reach the store unchanged and exactly once; its file name is the
            // FileGUID that the link row must carry.
            string stored = Assert.Single(Directory.GetFiles(files, "*", SearchOption.AllDirectories), f => File.ReadAllBytes(f).SequenceEqual(taken));
            Assert.Contains(_server.Rows("pribevio1_ItemsFiles"), f => (string)f.Element("ItemUID") == "1004" && (string)f.Element("FileGUID") == Path.GetFileName(stored));
            Assert.DoesNotContain("crash", output);
        }
    }
}
