namespace MyAlbums.Web {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="MyImages")]
	public class DataClasses1DataContext : System.Data.Linq.DataContext {
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public DataClasses1DataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["MyImagesConnectionString"].ConnectionString, mappingSource) {
		}
		
		public DataClasses1DataContext(string connection) : 
				base(connection, mappingSource) {
		}
		
		public DataClasses1DataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
		}
		
		public DataClasses1DataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public DataClasses1DataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public System.Data.Linq.Table<Image> Images {
			get {
				return this.GetTable<Image>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Images")]
	[global::System.Runtime.Serialization.DataContractAttribute()]
	public class Image : INotifyPropertyChanging, INotifyPropertyChanged {		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ImageSource;
		
		private string _Title;
		
		private System.Nullable<System.DateTime> _DateCreated;
		
		private string _Album;
		
		private int _ImageId;
		
		private PropertyChangingEventHandler propertyChangingHandler;
		
		private PropertyChangedEventHandler propertyChangedHandler;
		
		public Image() {
			this.Initialize();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageSource", DbType="NVarChar(MAX)")][DataMemberAttribute(Order=1)]
		public string ImageSource {
			get {
				return this._ImageSource;
			}
			set {
				if ((this._ImageSource != value)) {
					this.SendPropertyChanging();
					this._ImageSource = value;
					this.SendPropertyChanged("ImageSource");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(MAX)")][DataMemberAttribute(Order=2)]
		public string Title {
			get {
				return this._Title;
			}
			set {
				if ((this._Title != value)) {
					this.SendPropertyChanging();
					this._Title = value;
					this.SendPropertyChanged("Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCreated", DbType="DateTime")][DataMemberAttribute(Order=3)]
		public System.Nullable<System.DateTime> DateCreated {
			get {
				return this._DateCreated;
			}
			set {
				if ((this._DateCreated != value)) {
					this.SendPropertyChanging();
					this._DateCreated = value;
					this.SendPropertyChanged("DateCreated");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Album", DbType="NVarChar(50)")][DataMemberAttribute(Order=4)]
		public string Album {
			get {
				return this._Album;
			}
			set {
				if ((this._Album != value)) {
					this.SendPropertyChanging();
					this._Album = value;
					this.SendPropertyChanged("Album");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)][DataMemberAttribute(Order=5)]
		public int ImageId {
			get {
				return this._ImageId;
			}
			set {
				if ((this._ImageId != value)) {
					this.SendPropertyChanging();
					this._ImageId = value;
					this.SendPropertyChanged("ImageId");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging {
			add {
				PropertyChangingEventHandler h = propertyChangingHandler;
				PropertyChangingEventHandler h2;
				do {
					h2 = h;
					PropertyChangingEventHandler nh = (PropertyChangingEventHandler)Delegate.Combine(h2, value);
					h = System.Threading.Interlocked.CompareExchange(ref propertyChangingHandler, nh, h2);
				} while (((object)h != (object)h2));
			}
			remove {
				PropertyChangingEventHandler h = propertyChangingHandler;
				PropertyChangingEventHandler h2;
				do {
					h2 = h;
					PropertyChangingEventHandler nh = (PropertyChangingEventHandler)Delegate.Remove(h2, value);
					h = System.Threading.Interlocked.CompareExchange(ref propertyChangingHandler, nh, h2);
				} while (((object)h != (object)h2));
			}
		}
		
		public event PropertyChangedEventHandler PropertyChanged {
			add {
				PropertyChangedEventHandler h = propertyChangedHandler;
				PropertyChangedEventHandler h2;
				do {
					h2 = h;
					PropertyChangedEventHandler nh = (PropertyChangedEventHandler)Delegate.Combine(h2, value);
					h = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, nh, h2);
				} while (((object)h != (object)h2));
			}
			remove {
				PropertyChangedEventHandler h = propertyChangedHandler;
				PropertyChangedEventHandler h2;
				do {
					h2 = h;
					PropertyChangedEventHandler nh = (PropertyChangedEventHandler)Delegate.Remove(h2, value);
					h = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, nh, h2);
				} while (((object)h != (object)h2));
			}
		}
		
		protected virtual void SendPropertyChanging() {
			if ((this.propertyChangingHandler != null)) {
				this.propertyChangingHandler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.propertyChangedHandler != null)) {
				this.propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void Initialize() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.Serialization.OnDeserializingAttribute()]
		public void OnDeserializing(System.Runtime.Serialization.StreamingContext context) {
			this.Initialize();
		}
	}
}
