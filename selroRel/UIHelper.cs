/*
 * Builds a grid combo-box editor for account codes whose entries are shown as account names. Both
 * queries sort by Code, so position i in each list refers to the same account, and the value
 * mapping pairs them by that position. The editor starts with an empty value.
 */
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using System.Windows.Forms;
using DevAge.ComponentModel.Validator;
using selroRel.BLL;

namespace selroRel
{
    public class UIHelper
    {
        /// <summary>
        /// 准备科目编号下拉框控件
        /// </summary>
        /// <param name="comboBoxAccountCode"></param>
        public static void PrepareAccountComboBox(out SourceGrid.Cells.Editors.ComboBox comboBoxAccountCode)
        {
            // 取得科目编号列表
            var accountCodeList = BLL.DefaultDB.Record<Account>.repo.Fetch<string>("SELECT Code FROM Account ORDER BY Code;");
            // 取得科目名称列表
            var accountNameList = BLL.DefaultDB.Record<Account>.repo.Fetch<string>("SELECT Name FROM Account ORDER BY Code;");

            // 科目编号
            comboBoxAccountCode = new SourceGrid.Cells.Editors.ComboBox(typeof(string), accountCodeList, true);
            comboBoxAccountCode.Control.MaxDropDownItems = 20;
            comboBoxAccountCode.EditableMode = EditableMode.Focus | EditableMode.SingleClick | EditableMode.AnyKey | EditableMode.DoubleClick;
            comboBoxAccountCode.Control.FormattingEnabled = true;
            // 选中时映射到科目名称
            var valueMap = new ValueMapping();
            valueMap.DisplayStringList = accountNameList;
            valueMap.ValueList = accountCodeList;
            // An empty string is appended to the value and special lists so that the empty default
            // set below has a matching entry and the paired lists stay the same length.
            valueMap.ValueList.Add(string.Empty);
            valueMap.SpecialList = accountNameList;
            valueMap.SpecialList.Add(string.Empty);
            valueMap.SpecialType = typeof(string);

            valueMap.BindValidator(comboBoxAccountCode);
            comboBoxAccountCode.DefaultValue = string.Empty;
        }
    }
}
