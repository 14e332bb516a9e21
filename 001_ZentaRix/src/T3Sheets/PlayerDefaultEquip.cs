/*
 * Defines per-sex default equipment rows. DfnPlayerDefaultEquip holds two DfnDefaultEquip rows,
 * female first and male second. Each of those nests a DfnBodySources row and two DfnVector rows
 * among its doubles and strings. Every Serial moves fields through the same MemStream in a fixed
 * order, so the nested rows sit inline between the outer fields in that order.
 */
namespace T3Sheets
{
    public class DfnDefaultEquip : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The stream order is: scale double, body source row, name position double, HalfAtlas,
            // HalfIcon, HeadIcon, the Center and Extents vectors, then Equipment. The field
            // declarations below list HeadIcon first, which does not change the layout.
            SheetSerialCommon.SerialDouble(ref memStream, ref _CharacterScalePos);
            SheetSerialCommon.SerialDfn<DfnBodySources>(ref memStream, ref _BodySource);
            SheetSerialCommon.SerialDouble(ref memStream, ref _NamePosZNormal);
            SheetSerialCommon.SerialString(ref memStream, ref _HalfAtlas);
            SheetSerialCommon.SerialString(ref memStream, ref _HalfIcon);
            SheetSerialCommon.SerialString(ref memStream, ref _HeadIcon);
            // Center is read before Extents. Both use the same DfnVector type, so swapping these
            // calls would compile and swap the two values.
            SheetSerialCommon.SerialDfn<DfnVector>(ref memStream, ref _Center);
            SheetSerialCommon.SerialDfn<DfnVector>(ref memStream, ref _Extents);
            SheetSerialCommon.SerialString(ref memStream, ref _Equipment);
        }

        double _CharacterScalePos;
        DfnBodySources _BodySource;
        double _NamePosZNormal;
        string _HeadIcon;
        string _HalfAtlas;
        string _HalfIcon;
        DfnVector _Center;
        DfnVector _Extents;
        string _Equipment;

        public double CharacterScalePos
        {
            get
            {
                return _CharacterScalePos;
            }
        }

        public DfnBodySources BodySource
        {
            get
            {
                return _BodySource;
            }
        }

        public double NamePosZNormal
        {
            get
            {
                return _NamePosZNormal;
            }
        }

        public string HeadIcon
        {
            get
            {
                return _HeadIcon;
            }
        }

        public string HalfAtlas
        {
            get
            {
                return _HalfAtlas;
            }
        }

        public string HalfIcon
        {
            get
            {
                return _HalfIcon;
            }
        }

        public DfnVector Center
        {
            get
            {
                return _Center;
            }
        }

        public DfnVector Extents
        {
            get
            {
                return _Extents;
            }
        }

        public string Equipment
        {
            get
            {
                return _Equipment;
            }
        }
    }

    public class DfnPlayerDefaultEquip : SheetDfn
    {
        public override void Serial(ref T3Network.MemStream memStream)
        {
            // The female entry comes first, then the male one. Both are full DfnDefaultEquip rows,
            // so each carries its own body source, vectors, icons and equipment string.
            SheetSerialCommon.SerialDfn<DfnDefaultEquip>(ref memStream, ref _FemaleEquipment);
            SheetSerialCommon.SerialDfn<DfnDefaultEquip>(ref memStream, ref _MaleEquipment);
        }

        DfnDefaultEquip _FemaleEquipment;
        DfnDefaultEquip _MaleEquipment;

        public DfnDefaultEquip FemaleEquipment
        {
            get
            {
                return _FemaleEquipment;
            }
        }

        public DfnDefaultEquip MaleEquipment
        {
            get
            {
                return _MaleEquipment;
            }
        }
    }
}
