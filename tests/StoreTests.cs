/*
 * Round-trips Image rows through PostgreSQL via the SqlServerOnPostgres connection, covering
 * insert, lookup by album, update, delete and concurrency conflicts. xUnit builds a new instance
 * for each test, so each test gets a fresh GUID album and its album query matches only its own
 * rows. Each step opens its own context, so later reads come from the database rather than from a
 * context's tracked objects.
 */
namespace MyAlbums.Web.Tests {
	using System;
	using System.Configuration;
	using System.Data.Linq;
	using System.Linq;
	using Stubs;
	using Xunit;

	public class StoreTests {
		private string album = Guid.NewGuid().ToString();

		private static DataClasses1DataContext Open() {
			return new DataClasses1DataContext(new SqlServerOnPostgres(ConfigurationManager.ConnectionStrings["MyImagesConnectionString"].ConnectionString));
		}

		private Image[] Add(params string[] titles) {
			using (DataClasses1DataContext db = Open()) {
				// All images share the album and timestamp, and ImageSource comes from the title;
				// for example, "Sea" gives "Sea.jpg".
				Image[] images = titles.Select(t => new Image { Album = this.album, Title = t, ImageSource = t + ".jpg", DateCreated = new DateTime(2026, 1, 2, 3, 4, 5) }).ToArray();
				db.Images.InsertAllOnSubmit(images);
				db.SubmitChanges();
				// Callers read ImageId from these same objects after SubmitChanges has stored
				// them.
				return images;
			}
		}

		[Fact]
		public void ImagesAddedTogetherGetTheirOwnIdsAndAreFoundByAlbum() {
			Image[] added = this.Add("Beach", "Sea");
			Assert.NotEqual(added[0].ImageId, added[1].ImageId);
			// Joins each image's fields into one string, so whole rows compare in a single
			// assertion.
			Func<Image, string> fields = i => i.ImageId + i.Title + i.ImageSource + i.DateCreated + i.Album;
			using (DataClasses1DataContext db = Open()) {
				// Ordering by ImageId lines the rows up with the order of added, which relies on
				// ids growing with insertion order.
				Assert.Equal(added.Select(fields), db.Images.Where(i => i.Album == this.album).OrderBy(i => i.ImageId).ToArray().Select(fields));
			}
		}

		[Fact]
		public void ChangedTitleIsSavedAndRemovedImageIsGone() {
			int id = this.Add("Beach")[0].ImageId;
			using (DataClasses1DataContext db = Open()) {
				// Changing a tracked object's title makes SubmitChanges send an update.
				db.Images.Where(i => i.ImageId == id).ToArray()[0].Title = "Shore";
				db.SubmitChanges();
			}
			// A new context reads the saved row back from the database.
			using (DataClasses1DataContext db = Open()) {
				Image image = db.Images.Where(i => i.ImageId == id).ToArray()[0];
				Assert.Equal("Shore", image.Title);
				db.Images.DeleteOnSubmit(image);
				db.SubmitChanges();
			}
			using (DataClasses1DataContext db = Open()) {
				Assert.Empty(db.Images.Where(i => i.ImageId == id));
			}
		}

		[Fact]
		public void EditingAnImageChangedOrRemovedMeanwhileConflicts() {
			// Runs the same scenario twice: on the first pass the other context updates the row,
			// and on the second it deletes it.
			foreach (bool remove in new[] { false, true }) {
				int id = this.Add("Beach")[0].ImageId;
				using (DataClasses1DataContext db = Open())
				using (DataClasses1DataContext other = Open()) {
					Image mine = db.Images.Where(i => i.ImageId == id).ToArray()[0];
					Image theirs = other.Images.Where(i => i.ImageId == id).ToArray()[0];
					if (remove) {
						other.Images.DeleteOnSubmit(theirs);
					} else {
						theirs.Title = "Shore";
					}
					other.SubmitChanges();
					mine.Title = "Mine";
					// mine still holds the values loaded before other submitted, so the test
					// expects db's update to be refused with ChangeConflictException.
					Assert.Throws<ChangeConflictException>(() => db.SubmitChanges());
				}
			}
		}
	}
}
