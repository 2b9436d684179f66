namespace midetec {
    
    
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class PublikDbEntities : global::System.Data.Objects.ObjectContext {
        #region Constructors
    
        /// <summary>
        /// Initializes a new PublikDbEntities object using the connection string found in the 'PublikDbEntities' section of the application configuration file.
        /// </summary>
        public PublikDbEntities() : 
                base("name=PublikDbEntities", "PublikDbEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new PublikDbEntities object.
        /// </summary>
        public PublikDbEntities(string connectionString) : 
                base(connectionString, "PublikDbEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new PublikDbEntities object.
        /// </summary>
        public PublikDbEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "PublikDbEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        #endregion
        #region Partial Methods
    
        partial void OnContextCreated();
    
        #endregion
        #region ObjectSet Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Data.Objects.ObjectSet<DruhTiskovin> _DruhTiskovin;
        public global::System.Data.Objects.ObjectSet<DruhTiskovin> DruhTiskovin {
            get {
                if ((this._DruhTiskovin == null)) {
                    this._DruhTiskovin = base.CreateObjectSet<DruhTiskovin>("DruhTiskovin");
                }
                return this._DruhTiskovin;
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        private global::System.Data.Objects.ObjectSet<Kontakty> _Kontakty;
        public global::System.Data.Objects.ObjectSet<Kontakty> Kontakty {
            get {
                if ((this._Kontakty == null)) {
                    this._Kontakty = base.CreateObjectSet<Kontakty>("Kontakty");
                }
                return this._Kontakty;
            }
        }
        #endregion
        #region AddTo Methods
        
        /// <summary>
        /// Deprecated Method for adding a new object to the DruhTiskovin EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDruhTiskovin(DruhTiskovin druhTiskovin) {
            base.AddObject("DruhTiskovin", druhTiskovin);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Kontakty EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKontakty(Kontakty kontakty) {
            base.AddObject("Kontakty", kontakty);
        }
        #endregion
    }

    #endregion
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PublikDbModel", Name="DruhTiskovin")]
    public partial class DruhTiskovin : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new DruhTiskovin object.
        /// </summary>
        /// <param name="idDruhtiskovin">Initial value of the idDruhtiskovin property.</param>
        public static DruhTiskovin CreateDruhTiskovin(long idDruhtiskovin) {
            DruhTiskovin druhTiskovin = new DruhTiskovin();
            druhTiskovin.idDruhtiskovin = idDruhtiskovin;
            return druhTiskovin;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long idDruhtiskovin {
            get {
                return this._idDruhtiskovin;
            }
            set {
                if ((this._idDruhtiskovin != value)) {
                    this.idDruhtiskovinChanging(value);
                    this.ReportPropertyChanging("idDruhtiskovin");
                    this._idDruhtiskovin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("idDruhtiskovin");
                    this.idDruhtiskovinChanged();
                }
            }
        }
        private long _idDruhtiskovin;
        partial void idDruhtiskovinChanging(long value);
        partial void idDruhtiskovinChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nazev {
            get {
                return this._nazev;
            }
            set {
                this.nazevChanging(value);
                this.ReportPropertyChanging("nazev");
                this._nazev = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("nazev");
                this.nazevChanged();
            }
        }
        private string _nazev;
        partial void nazevChanging(string value);
        partial void nazevChanged();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="PublikDbModel", Name="Kontakty")]
    public partial class Kontakty : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new Kontakty object.
        /// </summary>
        /// <param name="idKontakt">Initial value of the IdKontakt property.</param>
        /// <param name="email">Initial value of the email property.</param>
        public static Kontakty CreateKontakty(long idKontakt, string email) {
            Kontakty kontakty = new Kontakty();
            kontakty.IdKontakt = idKontakt;
            kontakty.email = email;
            return kontakty;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long IdKontakt {
            get {
                return this._IdKontakt;
            }
            set {
                if ((this._IdKontakt != value)) {
                    this.IdKontaktChanging(value);
                    this.ReportPropertyChanging("IdKontakt");
                    this._IdKontakt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdKontakt");
                    this.IdKontaktChanged();
                }
            }
        }
        private long _IdKontakt;
        partial void IdKontaktChanging(long value);
        partial void IdKontaktChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string email {
            get {
                return this._email;
            }
            set {
                this.emailChanging(value);
                this.ReportPropertyChanging("email");
                this._email = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("email");
                this.emailChanged();
            }
        }
        private string _email;
        partial void emailChanging(string value);
        partial void emailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string firma {
            get {
                return this._firma;
            }
            set {
                this.firmaChanging(value);
                this.ReportPropertyChanging("firma");
                this._firma = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("firma");
                this.firmaChanged();
            }
        }
        private string _firma;
        partial void firmaChanging(string value);
        partial void firmaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string jmeno {
            get {
                return this._jmeno;
            }
            set {
                this.jmenoChanging(value);
                this.ReportPropertyChanging("jmeno");
                this._jmeno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("jmeno");
                this.jmenoChanged();
            }
        }
        private string _jmeno;
        partial void jmenoChanging(string value);
        partial void jmenoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string prijmeni {
            get {
                return this._prijmeni;
            }
            set {
                this.prijmeniChanging(value);
                this.ReportPropertyChanging("prijmeni");
                this._prijmeni = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("prijmeni");
                this.prijmeniChanged();
            }
        }
        private string _prijmeni;
        partial void prijmeniChanging(string value);
        partial void prijmeniChanged();

        #endregion

    
    }

    #endregion

    
}
