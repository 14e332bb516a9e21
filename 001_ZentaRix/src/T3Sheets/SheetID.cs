using System;

namespace T3Sheets
{
    /// <summary>
    /// 描述实体类表格ID信息的类
    /// </summary>
    public class SheetID
    {
        private UInt32 Id;
        private String name;
        private Type type;

        public SheetID()
        {

        }

        public UInt32 ID
        {
            get { return Id; }
        }
        public String Name
        {
            get { return name; }
        }

        /// <summary>
        /// 建立表ID
        /// 普通类型表和物品表建立方式一致
        /// </summary>
        /// <param name="sheetId">表ID</param>
        /// <param name="sheetName">表名称,即模板名称</param>
        public void BuildSheetID(UInt32 sheetId, String sheetName)
        {
            this.Id = sheetId;
            this.name = sheetName;
        }

        /// <summary>
        /// 建立表ID
        /// 普通类型表和物品表建立方式一致
        /// </summary>
        /// <param name="SheetId">表ID</param>
        /// <param name="sheetName">表名称,即模板名称</param>
        /// <param name="sheetTypeName">表类型名</param>
        /// <param name="sheetType">表类型</param>
        public void BuildSheetID(UInt32 SheetId, String sheetName, String sheetTypeName, Type sheetType)
        {
            this.Id = SheetId;
            this.SetSheetID(sheetName);
            this.SetSheetType(sheetType);
        }

        /// <summary>
        /// 建立物品表ID,不会用到
        /// </summary>
        /// <param name="SheetId">表ID</param>
        /// <param name="sheetName">物品模板名称</param>
        /// <param name="sheetTypeName">物品类型名</param>
        public void BuildItemID(UInt32 SheetId, String sheetName, String sheetTypeName)
        {
            this.Id = SheetId;
            this.name = sheetName;
        }

        /// <summary>
        /// 设置表类型
        /// </summary>
        /// <param name="t">表类型</param>
        public void SetSheetType(Type t)
        {
            this.type = t;
        }

        /// <summary>
        /// 得到表类型
        /// </summary>
        /// <returns>表类型</returns>
        public Type GetSheetType()
        {
            return this.type;
        }

        /// <summary>
        /// 设置表名称
        /// </summary>
        /// <param name="name">表名称</param>
        public void SetSheetID(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 得到表名称
        /// </summary>
        /// <returns>表名称</returns>
        public string GetSheetID()
        {
            return this.name;
        }

        /// <summary>
        /// Always returns 0, whatever extension is passed.
        /// </summary>
        public static UInt32 TypeFromFileExtension(String fileExtension)
        {
            return 0;
        }

        /// <summary>
        /// 重写ToString方法,描述表格类的基本信息
        /// </summary>
        /// <returns>转换后的字符串</returns>
        public override String ToString()
        {
            // The type slot is always printed empty, even when a type has been set.
            return String.Format("ID:{0}, Name:{1}, Type:{2}",this.Id, this.name, string.Empty);
        }
    }
}
