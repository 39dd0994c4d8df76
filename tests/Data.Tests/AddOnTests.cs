/*
 * Checks how add-on tiles get their size and font, how an order add-on's status reads, and how
 * stored image bytes become images. The tile test depends on the static GlobalEntities.Setting, so
 * it sets it inside try and puts it back to null in finally. The image test builds real PNG bytes
 * with the Png helper so that decoded sizes can be compared.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Data.Entities;
using Xunit;

namespace Data.Tests
{
    public class AddOnTests
    {
        static byte[] Png(int width, int height)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        [Fact]
        public void TileSizeComesFromTheAddOnOrItsTypeWhenTheSettingOverrides()
        {
            // With no add-on type and no setting, the add-on's own Large size gives a 300 by 150
            // tile with font 30.
            var addOn = new AddOn { TileSize = TileSizeEnum.Large };
            Assert.Equal(300, addOn.TileWidth);
            Assert.Equal(150, addOn.TileHeight);
            Assert.Equal(30, addOn.FontSize);

            var type = new AddOnType { AddOnTileSize = 5 };
            addOn.AddOnType = type;
            addOn.SetAddOnTileSizeOnChanged();
            var changed = new List<string>();
            addOn.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            try
            {
                // With the override off, the add-on keeps its own size; only with it on does the
                // type's AddOnTileSize of 5 give 180 by 120 with font 18.
                GlobalEntities.Setting = new Setting { OverrideAddOnTileSize = false };
                Assert.Equal(300, addOn.TileWidth);

                GlobalEntities.Setting.OverrideAddOnTileSize = true;
                Assert.Equal(180, addOn.TileWidth);
                Assert.Equal(120, addOn.TileHeight);
                Assert.Equal(18, addOn.FontSize);

                type.AddOnTileSize = 10;
                Assert.Equal(240, addOn.TileWidth);
                // The setting changes above add nothing to the list; only the type's change,
                // hooked by SetAddOnTileSizeOnChanged, raises TileWidth and then TileHeight.
                Assert.Equal(new[] { "TileWidth", "TileHeight" }, changed);
            }
            finally
            {
                // Setting is static, so leaving it set would change the results of other tests.
                GlobalEntities.Setting = null;
            }
        }

        [Fact]
        public void AddOnStatusIsShownInCapitals()
        {
            Assert.Equal("1ST HALF", new OrderAddOn { AddOnStatus = AddOnStatusEnum.FirstHalf }.AddOnStatusString);
        }

        [Fact]
        public void StoredImagesAreReadFromTheirBytes()
        {
            var addOn = new AddOn { TileSize = TileSizeEnum.Medium };
            Assert.False(addOn.HasImage);

            // An empty array reads as no image, because ByteArrayToImage returns null for empty
            // input.
            addOn.AddOnImage = new AddOnImage { LowImage = new byte[0] };
            Assert.Null(addOn.AddOnImage.LowImageDisplay);
            Assert.False(addOn.HasImage);

            addOn.AddOnImage.LowImage = Png(3, 2);
            Assert.Equal(new Size(3, 2), addOn.AddOnImage.LowImageDisplay.Size);
            Assert.True(addOn.HasImage);
            Assert.True(addOn.ShowImage);
            // A Small tile hides the image even though one is stored.
            addOn.TileSize = TileSizeEnum.Small;
            Assert.False(addOn.ShowImage);

            Assert.Equal(new Size(4, 4), new BarcodePaymentImage { LowImage = Png(4, 4) }.LowImageDisplay.Size);

            var setting = new Setting();
            Assert.Null(setting.StoreLogoDisplay);
            setting.StoreLogo = Png(5, 1);
            Assert.Equal(new Size(5, 1), setting.StoreLogoDisplay.Size);
        }
    }
}
