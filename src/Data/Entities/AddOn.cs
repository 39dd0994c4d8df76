/*
 * Defines bindable entities for add-ons, their images and their types, plus a small key-and-size
 * pair; every notifying setter raises a change only when the new value differs. AddOn derives its
 * tile width, height and font size in one of two ways. Normally it uses a fixed table keyed by
 * TileSize. When a type is attached and the global override setting is on, it instead scales fixed
 * base dimensions by the type's AddOnTileSize. AddOnType raises AddOnTileSizeOnChanged when that
 * size changes, and an AddOn turns it into TileWidth and TileHeight notifications once
 * SetAddOnTileSizeOnChanged has been called after its type is assigned. Equality uses Id; AddOn
 * and AddOnTileSize fall back to the base Equals when a key is zero.
 */
using Common.MVVM;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    /// <summary>
    /// Stored fields sit alongside runtime-only ones marked NotMapped; identity comes from Id once
    /// it is non-zero, see Equals.
    /// </summary>
    public class AddOn : BindableModel, IEquatable<AddOn>
    {
        /// <summary>
        /// Starts with an empty option collection, so AddOnOptions is not null on a freshly built
        /// instance. It also sets the small-tile values 150 by 100 with font 12. TileWidth and
        /// TileHeight never read these small-tile values.
        /// </summary>
        public AddOn()
        {
            AddOnOptions = new ObservableCollection<OrderOption>();
            TileHeightSmall = 100;
            TileWidthSmall = 150;
            FontSizeSmall = 12;
        }

        /// <summary>
        /// Key used by Equals and GetHashCode; the value 0 is treated as having no identity yet.
        /// </summary>
        private int _Id;
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// Integer division of the current tile width: Medium (150) gives 15, Large (300) gives 30,
        /// and an override width of 132 gives 13. There is no setter, and it is re-announced only
        /// when TileSize changes.
        /// </summary>
        public int FontSize
        {
            get
            {
                return TileWidth / 10;
            }
        }

        /// <summary>
        /// Has two modes. With a type attached and the global OverrideAddOnTileSize setting on, the
        /// TileSize table is ignored and the base width 120 is scaled by one plus a tenth of the
        /// type's AddOnTileSize. Otherwise Small, Medium and Large map to 100, 150 and 300, and any
        /// other value is treated as Small.
        /// </summary>
        public int TileWidth
        {
            get
            {
                // Both conditions are needed: without a type there is no factor, and with the
                // setting off the table applies even when a type is attached. The setting is read
                // on every call, so toggling it takes effect on the next read.
                if (AddOnType != null && GlobalEntities.Setting.OverrideAddOnTileSize)
                {
                    // AddOnTileSize 1 (the type's default) gives 120 × 1.1 = 132; AddOnTileSize 5
                    // gives 120 × 1.5 = 180. Convert.ToInt32 rounds the decimal product to the
                    // nearest integer, with ties going to even.
                    return Convert.ToInt32(ActualAddOnTileWidth * ((Convert.ToDecimal(AddOnType.AddOnTileSize) / 10) + 1));
                }
                else
                {
                    switch (TileSize)
                    {
                        case TileSizeEnum.Small:
                            return 100;
                        case TileSizeEnum.Medium:
                            return 150;
                        case TileSizeEnum.Large:
                            return 300;
                        default:
                            return 100;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors TileWidth with a base height of 80 and a table of 50, 75 and 150. Table sizes
        /// therefore keep a 2:1 width-to-height ratio, while the override keeps 3:2.
        /// </summary>
        public int TileHeight
        {
            get
            {
                if (AddOnType != null && GlobalEntities.Setting.OverrideAddOnTileSize)
                {
                    // AddOnTileSize 1 gives 80 × 1.1 = 88; AddOnTileSize 5 gives 80 × 1.5 = 120.
                    return Convert.ToInt32(ActualAddOnTileHeight * ((Convert.ToDecimal(AddOnType.AddOnTileSize) / 10) + 1));
                }
                else
                {
                    switch (TileSize)
                    {
                        case TileSizeEnum.Small:
                            return 50;
                        case TileSizeEnum.Medium:
                            return 75;
                        case TileSizeEnum.Large:
                            return 150;
                        default:
                            return 50;
                    }
                }
            }
        }

        /// <summary>
        /// Base dimensions read only by the override formula in TileWidth and TileHeight; they have
        /// no setter, so in that mode the size varies only with AddOnType.AddOnTileSize.
        /// </summary>
        [NotMapped]
        int ActualAddOnTileWidth = 120;
        [NotMapped]
        int ActualAddOnTileHeight = 80;

        /// <summary>
        /// Starts true on a new instance, unlike the other boolean flags here, which start false.
        /// </summary>
        bool _PrintOnReceipt = true;
        public bool PrintOnReceipt
        {
            get { return _PrintOnReceipt; }
            set
            {
                if (_PrintOnReceipt != value)
                {
                    _PrintOnReceipt = value;
                    OnPropertyChanged(nameof(PrintOnReceipt));
                }
            }
        }

        /// <summary>
        /// Foreign key paired with the Category navigation below; as a plain auto-property it
        /// raises no change notification, unlike the navigation property.
        /// </summary>
        [ForeignKey("Category")]
        public int? CategoryId { get; set; }

        public Category Category
        {
            get { return _Category; }
            set
            {
                if (_Category != value)
                {
                    _Category = value;
                    OnPropertyChanged(nameof(Category));
                }
            }
        }

        private Category _Category;

        /// <summary>
        /// Four independent price fields follow (default, eat-in, collection, delivery); nothing in
        /// this class derives one from another.
        /// </summary>
        private double _DefaultPrice;

        public double DefaultPrice
        {
            get { return _DefaultPrice; }
            set
            {
                if (_DefaultPrice != value)
                {
                    _DefaultPrice = value;
                    OnPropertyChanged(nameof(DefaultPrice));
                }
            }
        }

        private double _EatInPrice;

        public double EatInPrice
        {
            get { return _EatInPrice; }
            set
            {
                if (_EatInPrice != value)
                {
                    _EatInPrice = value;
                    OnPropertyChanged(nameof(EatInPrice));
                }
            }
        }

        /// <summary>
        /// Foreign key paired with the AddOnImage navigation; like CategoryId it does not notify.
        /// </summary>
        [ForeignKey("AddOnImage")]
        public int? AddOnImageId { get; set; }

        public AddOnImage AddOnImage
        {
            get { return _AddOnImage; }
            set
            {
                if (_AddOnImage != value)
                {
                    _AddOnImage = value;
                    // HasImage is derived from this reference, so it is announced together with
                    // AddOnImage.
                    OnPropertyChanged(nameof(AddOnImage));
                    OnPropertyChanged(nameof(HasImage));
                }
            }
        }

        private AddOnImage _AddOnImage;

        /// <summary>
        /// True only when an image object exists and its LowImageDisplay is non-null. Reading
        /// LowImageDisplay calls Common.Globals.ByteArrayToImage each time, so every read of
        /// HasImage repeats that conversion.
        /// </summary>
        public bool HasImage
        {
            get
            {
                return AddOnImage != null && AddOnImage.LowImageDisplay != null;
            }
        }

        /// <summary>
        /// Images are shown only on Medium or Large tiles; Small, or any other TileSize value,
        /// gives false even when HasImage is true.
        /// </summary>
        public bool ShowImage
        {
            get
            {
                return HasImage && (TileSize == TileSizeEnum.Large || TileSize == TileSizeEnum.Medium);
            }
        }


        private double _CollectionPrice;

        public double CollectionPrice
        {
            get { return _CollectionPrice; }
            set
            {
                if (_CollectionPrice != value)
                {
                    _CollectionPrice = value;
                    OnPropertyChanged(nameof(CollectionPrice));
                }
            }
        }

        private double _DeliveryPrice;

        public double DeliveryPrice
        {
            get { return _DeliveryPrice; }
            set
            {
                if (_DeliveryPrice != value)
                {
                    _DeliveryPrice = value;
                    OnPropertyChanged(nameof(DeliveryPrice));
                }
            }
        }

        /// <summary>
        /// Colour values are stored as hex text; a new instance starts with these defaults until
        /// they are set.
        /// </summary>
        private string _BackColorSmall = "#01AFA6";

        public string BackColorSmall
        {
            get { return _BackColorSmall; }
            set
            {
                if (_BackColorSmall != value)
                {
                    _BackColorSmall = value;
                    OnPropertyChanged(nameof(BackColorSmall));
                }
            }
        }

        private string _FontColorSmall = "#FFFFFF";

        public string FontColorSmall
        {
            get { return _FontColorSmall; }
            set
            {
                if (_FontColorSmall != value)
                {
                    _FontColorSmall = value;
                    OnPropertyChanged(nameof(FontColorSmall));
                }
            }
        }

        private int _FontSizeSmall;

        public int FontSizeSmall
        {
            get { return _FontSizeSmall; }
            set
            {
                if (_FontSizeSmall != value)
                {
                    _FontSizeSmall = value;
                    OnPropertyChanged(nameof(FontSizeSmall));
                }
            }
        }

        private bool _IsFull;

        public bool IsFull
        {
            get { return _IsFull; }
            set
            {
                if (_IsFull != value)
                {
                    _IsFull = value;
                    OnPropertyChanged(nameof(IsFull));
                }
            }
        }


        private double _CostPrice;

        public double CostPrice
        {
            get { return _CostPrice; }
            set
            {
                if (_CostPrice != value)
                {
                    _CostPrice = value;
                    OnPropertyChanged(nameof(CostPrice));
                }
            }
        }

        private bool _IsCustomTileSize;

        public bool IsCustomTileSize
        {
            get { return _IsCustomTileSize; }
            set
            {
                if (_IsCustomTileSize != value)
                {
                    _IsCustomTileSize = value;
                    OnPropertyChanged(nameof(IsCustomTileSize));
                }
            }
        }

        private int _TileWidthSmall;

        public int TileWidthSmall
        {
            get { return _TileWidthSmall; }
            set
            {
                if (_TileWidthSmall != value)
                {
                    _TileWidthSmall = value;
                    OnPropertyChanged(nameof(TileWidthSmall));
                }
            }
        }

        private int _TileHeightSmall;

        public int TileHeightSmall
        {
            get { return _TileHeightSmall; }
            set
            {
                if (_TileHeightSmall != value)
                {
                    _TileHeightSmall = value;
                    OnPropertyChanged(nameof(TileHeightSmall));
                }
            }
        }

        private bool _HasOptions;

        public bool HasOptions
        {
            get { return _HasOptions; }
            set
            {
                if (_HasOptions != value)
                {
                    _HasOptions = value;
                    OnPropertyChanged(nameof(HasOptions));
                }
            }
        }

        private double _Vat;

        public double Vat
        {
            get { return _Vat; }
            set
            {
                if (_Vat != value)
                {
                    _Vat = value;
                    OnPropertyChanged(nameof(Vat));
                }
            }
        }

        private int _Position;

        public int Position
        {
            get { return _Position; }
            set
            {
                if (_Position != value)
                {
                    _Position = value;
                    OnPropertyChanged(nameof(Position));
                }
            }
        }

        /// <summary>
        /// The setter replaces the whole collection and announces that; additions and removals
        /// inside the collection are reported by the collection's own events, not by AddOn.
        /// </summary>
        private ObservableCollection<OrderOption> _AddOnOptions;

        public ObservableCollection<OrderOption> AddOnOptions
        {
            get { return _AddOnOptions; }
            set
            {
                if (_AddOnOptions != value)
                {
                    _AddOnOptions = value;
                    OnPropertyChanged(nameof(AddOnOptions));
                }
            }
        }

        /// <summary>
        /// Also feeds AddOnTypeString.
        /// </summary>
        [ForeignKey("AddOnType")]
        public int? AddOnTypeId { get; set; }

        /// <summary>
        /// Assigning a type does not subscribe to its size event; call SetAddOnTileSizeOnChanged
        /// afterwards if tile-size changes must refresh this add-on.
        /// </summary>
        public AddOnType AddOnType
        {
            get { return _AddOnType; }
            set
            {
                if (_AddOnType != value)
                {
                    _AddOnType = value;
                    OnPropertyChanged(nameof(AddOnType));
                }
            }
        }
        private AddOnType _AddOnType;

        /// <summary>
        /// Hooks the current AddOnType's size event and does nothing when no type is set. Each call
        /// adds another handler, so calling it twice makes each size change notify twice.
        /// Reassigning AddOnType later leaves the handler attached to the earlier type.
        /// </summary>
        public void SetAddOnTileSizeOnChanged()
        {
            if (AddOnType != null)
            {
                AddOnType.AddOnTileSizeOnChanged += AddOnType_AddOnTileSizeOnChanged;
            }
        }

        /// <summary>
        /// Only announces the change; the new numbers are computed by the TileWidth and TileHeight
        /// getters on their next read.
        /// </summary>
        private void AddOnType_AddOnTileSizeOnChanged()
        {
            OnPropertyChanged(nameof(TileWidth));
            OnPropertyChanged(nameof(TileHeight));
        }

        /// <summary>
        /// Writes the nullable type id followed by a colon, e.g. AddOnTypeId 3 gives "3:".
        /// </summary>
        public string AddOnTypeString
        {
            get
            {
                return AddOnTypeId.ToString().ToUpper() + ":";
            }
        }

        private bool _IsTopping;
        public bool IsTopping
        {
            get { return _IsTopping; }
            set
            {
                if (_IsTopping != value)
                {
                    _IsTopping = value;
                    OnPropertyChanged(nameof(IsTopping));
                }
            }
        }

        private bool _ChargePrice;
        public bool ChargePrice
        {
            get { return _ChargePrice; }
            set
            {
                if (_ChargePrice != value)
                {
                    _ChargePrice = value;
                    OnPropertyChanged(nameof(ChargePrice));
                }
            }
        }

        private int _FreeQuantity;
        public int FreeQuantity
        {
            get { return _FreeQuantity; }
            set
            {
                if (_FreeQuantity != value)
                {
                    _FreeQuantity = value;
                    OnPropertyChanged(nameof(FreeQuantity));
                }
            }
        }

        /// <summary>
        /// Runtime-only, like IsAdded, AddOnStatus and DisplayPrice below: NotMapped keeps these
        /// out of the database mapping, so they are not stored with the add-on.
        /// </summary>
        [NotMapped]
        public double CustomQuantity
        {
            get { return _CustomQuantity; }
            set
            {
                if (_CustomQuantity != value)
                {
                    _CustomQuantity = value;
                    OnPropertyChanged(nameof(CustomQuantity));
                }
            }
        }

        private double _CustomQuantity;

        private bool _AutoApply;
        public bool AutoApply
        {
            get { return _AutoApply; }
            set
            {
                if (_AutoApply != value)
                {
                    _AutoApply = value;
                    OnPropertyChanged(nameof(AutoApply));
                }
            }
        }

        bool _IsAdded;
        [NotMapped]
        public bool IsAdded
        {
            get { return _IsAdded; }
            set
            {
                if (_IsAdded != value)
                {
                    _IsAdded = value;
                    OnPropertyChanged(nameof(IsAdded));
                }
            }
        }

        private AddOnStatusEnum _AddOnStatus;
        /// <summary>
        /// IsAddOnStatusVisible is derived from this value, so both are announced together.
        /// </summary>
        [NotMapped]
        public AddOnStatusEnum AddOnStatus
        {
            get { return _AddOnStatus; }
            set
            {
                if (_AddOnStatus != value)
                {
                    _AddOnStatus = value;
                    OnPropertyChanged(nameof(AddOnStatus));
                    OnPropertyChanged(nameof(IsAddOnStatusVisible));
                }
            }
        }

        public bool IsAddOnStatusVisible
        {
            // False only for AddOnStatusEnum.None; every other status counts as visible.
            get { return AddOnStatus != AddOnStatusEnum.None; }
        }

        /// <summary>
        /// A runtime value set by callers; it is not computed from the four stored prices in this
        /// class.
        /// </summary>
        private double _DisplayPrice;
        [NotMapped]
        public double DisplayPrice
        {
            get { return _DisplayPrice; }
            set
            {
                if (_DisplayPrice != value)
                {
                    _DisplayPrice = value;
                    OnPropertyChanged(nameof(DisplayPrice));
                }
            }
        }

        /// <summary>
        /// Defaults to Medium. A change re-announces every size-derived property, although in
        /// override mode the width and height do not depend on it.
        /// </summary>
        TileSizeEnum _TileSize = TileSizeEnum.Medium;
        public TileSizeEnum TileSize
        {
            get { return _TileSize; }
            set
            {
                if (_TileSize != value)
                {
                    _TileSize = value;
                    OnPropertyChanged(nameof(TileSize));
                    OnPropertyChanged(nameof(TileWidth));
                    OnPropertyChanged(nameof(TileHeight));
                    OnPropertyChanged(nameof(FontSize));
                }
            }
        }

        /// <summary>
        /// Returns Name unchanged, so an add-on without a name gives null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Null never matches, and the same reference always does. If either side has Id 0, the
        /// base class's Equals decides. Otherwise two add-ons are equal when their Ids match,
        /// whatever their other fields hold.
        /// </summary>
        public bool Equals(AddOn other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            if (Id == 0 || other.Id == 0)
                return base.Equals(other);

            return Id == other.Id;
        }

        /// <summary>
        /// Sealed, so subclasses cannot change the rule. Anything that is not an AddOn, including
        /// null, is unequal; an AddOn is compared through its typed Equals with this as the
        /// argument.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (!(obj is AddOn other))
                return false;
            else
                return other.Equals(this);
        }

        /// <summary>
        /// Kept in step with Equals: Id 0 uses the base hash and any other Id hashes the Id. A hash
        /// taken before an Id is assigned therefore differs from one taken after.
        /// </summary>
        public override int GetHashCode()
        {
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }

        public AddOn DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
    /// <summary>
    /// Image record for an add-on: raw bytes are stored, and an Image view is rebuilt from them on
    /// demand.
    /// </summary>
    public class AddOnImage : BindableModel, IEquatable<AddOnImage>
    {
        private int _Id;
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        private byte[] _LowImage;
        /// <summary>
        /// MaxLength with no length lifts the size limit on the stored bytes. The setter compares
        /// array references, so a new array with identical bytes still notifies, while editing
        /// bytes inside the current array does not.
        /// </summary>
        [MaxLength]
        public byte[] LowImage
        {
            get { return _LowImage; }
            set
            {
                if (_LowImage != value)
                {
                    _LowImage = value;
                    OnPropertyChanged(nameof(LowImage));
                    OnPropertyChanged(nameof(LowImageDisplay));
                }
            }
        }

        /// <summary>
        /// Not stored; rebuilt from LowImage by Common.Globals.ByteArrayToImage on every read.
        /// </summary>
        [NotMapped]
        public System.Drawing.Image LowImageDisplay
        {
            get
            {
                return Common.Globals.ByteArrayToImage(LowImage);
            }
        }

        /// <summary>
        /// Compared by Id alone with no special case for 0, so two images that both have Id 0 are
        /// equal, unlike AddOn.
        /// </summary>
        public bool Equals(AddOnImage other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            if (!(obj is AddOnImage other))
                return false;
            else
                return other.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
    /// <summary>
    /// Groups add-ons and holds the tile-size factor they scale by in override mode.
    /// </summary>
    public class AddOnType : BindableModel, IEquatable<AddOnType>
    {
        public AddOnType()
        {
        }

        private int _Id;
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        /// <summary>
        /// Runtime-only factor starting at 1, which makes dependent tiles 10% larger than the 120 ×
        /// 80 base (132 × 88). The setter raises its own notification first, then the event that
        /// subscribed add-ons turn into TileWidth and TileHeight notifications.
        /// </summary>
        private double _AddOnTileSize = 1;
        [NotMapped]
        public double AddOnTileSize
        {
            get { return _AddOnTileSize; }
            set
            {
                if (_AddOnTileSize != value)
                {
                    _AddOnTileSize = value;
                    OnPropertyChanged(nameof(AddOnTileSize));
                    AddOnTileSizeOn_Changed();
                }
            }
        }

        /// <summary>
        /// Parameterless event; handlers are attached by AddOn.SetAddOnTileSizeOnChanged.
        /// </summary>
        public event GlobalEntities.MyEventHandler AddOnTileSizeOnChanged;
        void AddOnTileSizeOn_Changed()
        {
            // The null check skips raising the event when nothing has subscribed.
            if (AddOnTileSizeOnChanged != null)
                AddOnTileSizeOnChanged();
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        AddOnTypeEnum _AddOnTypeEnum;
        public AddOnTypeEnum AddOnTypeEnum
        {
            get { return _AddOnTypeEnum; }
            set
            {
                if (_AddOnTypeEnum != value)
                {
                    _AddOnTypeEnum = value;
                    OnPropertyChanged(nameof(AddOnTypeEnum));
                }
            }
        }

        bool _AllowMultiSelect;
        public bool AllowMultiSelect
        {
            get { return _AllowMultiSelect; }
            set
            {
                if (_AllowMultiSelect != value)
                {
                    _AllowMultiSelect = value;
                    OnPropertyChanged(nameof(AllowMultiSelect));
                }
            }
        }

        /// <summary>
        /// Starts true on a new instance, like AddOn.PrintOnReceipt.
        /// </summary>
        private bool _PrintOnReceipt = true;
        public bool PrintOnReceipt
        {
            get { return _PrintOnReceipt; }
            set
            {
                if (_PrintOnReceipt != value)
                {
                    _PrintOnReceipt = value;
                    OnPropertyChanged(nameof(PrintOnReceipt));
                }
            }
        }


        int _Position;
        public int Position
        {
            get { return _Position; }
            set
            {
                if (_Position != value)
                {
                    _Position = value;
                    OnPropertyChanged(nameof(Position));
                }
            }
        }

        bool _CloseOnSelection;
        public bool CloseOnSelection
        {
            get { return _CloseOnSelection; }
            set
            {
                if (_CloseOnSelection != value)
                {
                    _CloseOnSelection = value;
                    OnPropertyChanged(nameof(CloseOnSelection));
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Id-only equality; two types that both have Id 0 count as equal.
        /// </summary>
        public bool Equals(AddOnType other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            if (!(obj is AddOnType other))
                return false;
            else
                return other.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public AddOnType DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
    /// <summary>
    /// Plain pairing of a type id with a tile size; it is not bindable and does not declare
    /// IEquatable, though it offers a typed Equals.
    /// </summary>
    public class AddOnTileSize
    {
        public int AddOnTypeId { get; set; }
        public double TileSize { get; set; }

        /// <summary>
        /// Only AddOnTypeId is compared, so two entries for the same type with different TileSize
        /// values are equal. The base here is object, whose Equals is reference equality, and
        /// references were already checked. So when either id is 0 and the objects differ, the
        /// result is false.
        /// </summary>
        public bool Equals(AddOnTileSize other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            if (AddOnTypeId == 0 || other.AddOnTypeId == 0)
                return base.Equals(other);

            return AddOnTypeId == other.AddOnTypeId;
        }

        public sealed override bool Equals(object obj)
        {
            if (!(obj is AddOnTileSize other))
                return false;
            else
                return other.Equals(this);
        }

        /// <summary>
        /// Matches Equals: id 0 uses the object's own hash, and any other id hashes the id.
        /// </summary>
        public override int GetHashCode()
        {
            return AddOnTypeId == 0 ? base.GetHashCode() : AddOnTypeId.GetHashCode();
        }
    }
}
