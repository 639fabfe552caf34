/*
 * Inserts an image from exactly three arguments (album, title, source), stamped with the current
 * time, then prints every stored image of the album named by the first argument, oldest first.
 */
namespace MyAlbums.Web {
	using System;
	using System.Configuration;
	using System.Linq;
	using Stubs;

	public static class Program {
		public static void Main(string[] args) {
			string connection = ConfigurationManager.ConnectionStrings["MyImagesConnectionString"].ConnectionString;
			using (DataClasses1DataContext db = new DataClasses1DataContext(new SqlServerOnPostgres(connection))) {
				if (args.Length == 3) {
					db.Images.InsertOnSubmit(new Image { Album = args[0], Title = args[1], ImageSource = args[2], DateCreated = DateTime.Now });
					// SubmitChanges runs before the query, so the new row is among those listed.
					db.SubmitChanges();
				}
				foreach (Image image in db.Images.Where(i => i.Album == args[0]).OrderBy(i => i.DateCreated)) {
					Console.WriteLine("{0}\t{1}\t{2}\t{3}", image.ImageId, image.DateCreated, image.Title, image.ImageSource);
				}
			}
		}
	}
}
