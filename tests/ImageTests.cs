/*
 * Checks Image and its data context without storing rows. The parameterless context reports the
 * configured database name, property setters notify only on a real change, and a data-contract
 * round trip keeps every member.
 */
namespace MyAlbums.Web.Tests {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.Serialization;
	using Xunit;

	public class ImageTests {
		[Fact]
		public void DefaultConstructorOpensTheConfiguredDatabase() {
			using (DataClasses1DataContext db = new DataClasses1DataContext()) {
				Assert.Equal("MyImages", db.Connection.Database);
			}
		}

		[Fact]
		public void SettingAPropertyRaisesChangingThenChangedOnlyWhenTheValueChanges() {
			Image image = new Image();
			List<string> events = new List<string>();
			image.PropertyChanging += (s, e) => events.Add("changing");
			image.PropertyChanged += (s, e) => events.Add(e.PropertyName);
			image.Title = "Beach";
			// Assigning the same title again must add no events, so the list holds one pair, with
			// changing first.
			image.Title = "Beach";
			Assert.Equal(new[] { "changing", "Title" }, events);
		}

		[Fact]
		public void DataContractKeepsAllMembers() {
			Image image = new Image { ImageSource = "beach.jpg", Title = "Beach", DateCreated = new DateTime(2026, 1, 2), Album = "Holidays", ImageId = 7 };
			DataContractSerializer serializer = new DataContractSerializer(typeof(Image));
			MemoryStream stream = new MemoryStream();
			serializer.WriteObject(stream, image);
			// Rewinds the stream so ReadObject starts at the beginning of what WriteObject wrote.
			stream.Position = 0;
			Image read = (Image)serializer.ReadObject(stream);
			// Both sides are arrays, so one assertion checks all five members in order.
			Assert.Equal(new object[] { "beach.jpg", "Beach", new DateTime(2026, 1, 2), "Holidays", 7 }, new object[] { read.ImageSource, read.Title, read.DateCreated, read.Album, read.ImageId });
		}
	}
}
