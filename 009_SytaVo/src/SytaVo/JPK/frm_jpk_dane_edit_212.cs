/*
 * Builds an edit dialog for one DataRow of a JPK data set, with one labelled input for each field
 * that the XML schema gives for the row's table. When the form is shown, it gets the schema
 * resources from JPKBase.Create and walks from the element named like the table down through its
 * types. AddItem places a label and control in wrapPanel2 for each leaf it finds. If the schema
 * yields nothing, the row's plain columns are used instead. Each control is named after its field,
 * so existing values can be loaded into it and the OK button can write them back into the row.
 */
namespace SytaVo.JPK
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using pl.gov.briletec;
    using ZenriBex;
    using SytaVo.Controls;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Schema;

    public partial class frm_jpk_dane_edit : FormList
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private ZenriBex.RalberiaPanel glassPanel1;
        private RalberiaPanelButton btn_anuluj;
        private RalberiaPanelButton btn_ok;
        private FlowLayoutPanel wrapPanel2;
        /// <summary>
        /// Shows each field's schema documentation as the tooltip of its label.
        /// </summary>
        private ToolTip tp = new ToolTip();
        string _rodzaj;
        int _wersja;
        string _wersjaSchemy;
        DataRow _row;
        /// <summary>
        /// Counts the rows added by AddItem, including rows with no control, and OnShown uses it to
        /// size the form.
        /// </summary>
        int item_count = 0;
        /// <summary>
        /// Holds whichever schema findType read last, and each resource is read again on every
        /// lookup.
        /// </summary>
        private XmlSchema schema;
        /// <summary>
        /// Filled in OnShown before any lookup, so findType must not run earlier.
        /// </summary>
        private List<ShemaNamespaceInfo> schemaInfos;

        public frm_jpk_dane_edit(string rodzaj, int wersja, string wersjaSchemy, DataRow row)
        {
            // Designer setup runs first so the fields assigned below and the title set below
            // override it.
            InitializeComponent();
            _rodzaj = rodzaj;
            _wersja = wersja;
            _wersjaSchemy = wersjaSchemy;
            _row = row;
            // The dialog title takes the row's table name, replacing the designer caption.
            this.Text = "Edycja elementu - " + row.Table.TableName;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control, except on a Button, where the key goes to the
            // base handling.
            if (keyData == Keys.Return && !(ActiveControl is Button))
                SelectNextControl(ActiveControl, true, true, true, true);
            else if (keyData == (Keys.Escape))
            {
                Close();
                return true;
            }
            else return base.ProcessCmdKey(ref msg, keyData);
            // Returning true marks Enter as handled so it reaches no other control.
            return true;
        }

        //show them all
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pending messages are processed so the empty form appears before the possibly slow
            // schema walk.
            Application.DoEvents();
            double higher = 0;

            pl.gov.briletec.JPK.JPKBase jpk = pl.gov.briletec.JPK.JPKBase.Create(_rodzaj, _wersja, _wersjaSchemy);
            schemaInfos = jpk.XmlShemaNamespaces;
            // Level 0 tells findType to look for the table's element first, and fields are
            // appended to wrapPanel2 through AddItem.
            findAndAddType(0, this._row.Table.TableName, this._row.Table.Namespace);
            // Zero items means the schema walk found no element or type for this table.
            if (item_count == 0)
            {
                // when no schema is found, it create form to add data manually
                foreach (DataColumn col in _row.Table.Columns)
                    // do not add fields used in relations
                    if (!isUsedInRelations(_row.Table, col))
                        AddItem(col.ColumnName, createControlFromType(col.DataType), "", null);
            }
            // Each item adds 23 pixels of height, and the form is capped at 500. For example, with
            // a Height of 100 and 20 items, 460 is clipped to 400, so the form becomes 500 high
            // and moves up 200 to stay centred.
            higher += item_count * 23;
            if (this.Height + higher > 500) higher = 500 - this.Height;
            this.Height += (int)higher; this.Top -= (int)higher / 2;
            // fill controls with previous data
            if (wrapPanel2.Controls.Count > 0)
                foreach (DataColumn col in _row.Table.Columns)
                    foreach (Control c in wrapPanel2.Controls)
                        if (c is TextBox || c is ComboBox)
                            if (c.Name == col.ColumnName)
                            {
                                // Only TextBox and ComboBox controls are matched by column name,
                                // and the first match per column gets the value as text.
                                c.Text = _row[col.ColumnName].ToString();
                                break;
                            }
        }

        /// <summary>
        /// Searches every schema resource, or only those whose namespace matches when one is given.
        /// At level 0 it looks for a root element and raises level to 1 through the ref, so the
        /// caller knows the result is that element. At higher levels it tries named top-level
        /// types, then elements nested directly in group particles of top-level complex types.
        /// Returns the first hit or null.
        /// </summary>
        private XmlSchemaObject findType(ref int level, string typeName, string namespaces)
        {
            foreach (var info in schemaInfos)
            {
                // Hack dla wywołań extra (włında arkusza) - bez namespace
                if (!string.IsNullOrEmpty(namespaces))
                    if (namespaces != info.Namespaces)
                        continue;
                // A resource that fails to load or parse is skipped silently and the next one is
                // tried.
                try
                {
                    using (Stream s = info.GetResourceStream())
                        schema = XmlSchema.Read(s, (ss, ee) => { });
                    //First find main element in schema
                    if (level == 0)
                    {
                        // Searches the whole element tree depth-first, so a nested element with
                        // the table's name is found too.
                        XmlSchemaElement mainElement = this.getMainElement(schema.Items, typeName);
                        if (mainElement != null)
                        {
                            level += 1;
                            return mainElement;
                        }
                    }
                    else
                    {
                        // Named top-level types win over nested elements that share the same name.
                        foreach (XmlSchemaObject node in schema.Items)
                            if (node as XmlSchemaType != null)
                                if ((node as XmlSchemaType).Name == typeName)
                                    return (node as XmlSchemaType);
                        foreach (XmlSchemaObject node in schema.Items)
                            if (node as XmlSchemaComplexType != null)
                                if ((node as XmlSchemaComplexType).Particle as XmlSchemaGroupBase != null)
                                    foreach (XmlSchemaObject item in ((node as XmlSchemaComplexType).Particle as XmlSchemaGroupBase).Items)
                                        if (item as XmlSchemaElement != null)
                                            if ((item as XmlSchemaElement).Name == typeName)
                                                return (item as XmlSchemaElement);
                    }

                }
                catch (Exception) { }
            }
            return null;
        }

        /// <summary>
        /// The level may come back raised to 1 from findType, and that value is passed on to
        /// addItems, so the element found at level 0 is expanded as level 1.
        /// </summary>
        private void findAndAddType(int level, string typeName, string namespaces)
        {
            XmlSchemaObject result = findType(ref level, typeName, namespaces);
            if (result != null) addItems(level, result);
        }
        
        /// <summary>
        /// Depth-first search for an element by name through top-level elements, their anonymous
        /// complex types with a sequence, group particles, and top-level complex types. The first
        /// match in document order wins.
        /// </summary>
        private XmlSchemaElement getMainElement(XmlSchemaObjectCollection collection, string elementName)
        {
            foreach (XmlSchemaObject node in collection)
                if (node as XmlSchemaElement != null)
                {
                    if ((node as XmlSchemaElement).Name == elementName) return (node as XmlSchemaElement);
                    else if ((node as XmlSchemaElement).SchemaType as XmlSchemaComplexType != null)
                        if ((node as XmlSchemaElement).SchemaType as XmlSchemaComplexType != null)
                            if (((node as XmlSchemaElement).SchemaType as XmlSchemaComplexType).Particle as XmlSchemaSequence != null)
                            {
                                XmlSchemaElement inferior = getMainElement((((node as XmlSchemaElement).SchemaType as XmlSchemaComplexType).Particle as XmlSchemaSequence).Items, elementName);
                                if (inferior != null) return inferior;
                            }
                }
                else if (node as XmlSchemaGroupBase != null)
                {
                    XmlSchemaElement inferior = getMainElement((node as XmlSchemaGroupBase).Items, elementName);
                    if (inferior != null) return inferior;
                }
                else if (node as XmlSchemaComplexType != null)
                {
                    if ((node as XmlSchemaComplexType).Particle as XmlSchemaGroupBase != null)
                    {
                        XmlSchemaElement element = getMainElement(((node as XmlSchemaComplexType).Particle as XmlSchemaGroupBase).Items, elementName);
                        if (element != null) return element;
                    }
                }
            return null;
        }

        /// <summary>
        /// A column counts as used if it appears on either side of any relation where the table is
        /// parent or child, such as a key that links nested tables.
        /// </summary>
        private bool isUsedInRelations(DataTable dt, DataColumn col)
        {
            foreach (DataRelation rel in dt.ChildRelations)
            {
                foreach (DataColumn relCol in rel.ChildColumns)
                    if (relCol == col)
                        return true;
                foreach (DataColumn relCol in rel.ParentColumns)
                    if (relCol == col)
                        return true;
            }
            foreach (DataRelation rel in dt.ParentRelations)
            {
                foreach (DataColumn relCol in rel.ChildColumns)
                    if (relCol == col)
                        return true;
                foreach (DataColumn relCol in rel.ParentColumns)
                    if (relCol == col)
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Only level 1 expands complex types. Their sequences and attributes are added at level 2,
        /// where a named element type is not followed further but becomes a single input. Simple
        /// types, attributes and level-2 elements each produce one AddItem row.
        /// </summary>
        private void addItems(int level, XmlSchemaObject node)
        {
            if (level == 1 && node as XmlSchemaComplexType != null)
            {
                if ((node as XmlSchemaComplexType).Particle as XmlSchemaSequence != null)
                    addItems(level + 1, ((node as XmlSchemaComplexType).Particle as XmlSchemaSequence).Items);
                if ((node as XmlSchemaComplexType).ContentModel != null)
                {
                    if ((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaSimpleContentExtension != null)
                    {
                        // Attributes come first. The base type is then looked up, and because it
                        // is a top-level simple type whose parent is not an element, it gets a row
                        // named after the table plus "_Text".
                        addItems(level + 1, ((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaSimpleContentExtension).Attributes);
                        findAndAddType(level, ((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaSimpleContentExtension).BaseTypeName.Name, ((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaSimpleContentExtension).BaseTypeName.Namespace);
                    }
                    else if ((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaComplexContentExtension != null)
                    {
                        // For a derived complex type, the base type's fields are added before the
                        // extension's own sequence.
                        findAndAddType(level, ((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaComplexContentExtension).BaseTypeName.Name, ((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaComplexContentExtension).BaseTypeName.Namespace);
                        if (((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaComplexContentExtension).Particle as XmlSchemaSequence != null)
                            addItems(level + 1, (((node as XmlSchemaComplexType).ContentModel.Content as XmlSchemaComplexContentExtension).Particle as XmlSchemaSequence).Items);
                    }
                }
            }
            else if (node as XmlSchemaSimpleType != null)
                if ((node as XmlSchemaSimpleType).Parent as XmlSchemaElement != null)
                    this.AddItem(((node as XmlSchemaSimpleType).Parent as XmlSchemaElement).Name, this.getElementBaseType(node as XmlSchemaSimpleType), this.getDocumentation(node as XmlSchemaSimpleType), node as XmlSchemaSimpleType);
                else this.AddItem(this._row.Table.TableName + "_Text", this.getElementBaseType(node as XmlSchemaSimpleType), this.getDocumentation(node as XmlSchemaSimpleType), node as XmlSchemaSimpleType);
            else if (node as XmlSchemaAttribute != null)
                this.AddItem((node as XmlSchemaAttribute).Name, this.getElementBaseType(node as XmlSchemaAttribute), "", node as XmlSchemaAttribute);
            else if (node as XmlSchemaElement != null)
            {
                // At level 1 a named type is resolved and expanded, while an anonymous type goes
                // through the branch below at the same level.
                if (level < 2 && !(node as XmlSchemaElement).SchemaTypeName.IsEmpty)
                    findAndAddType(level, (node as XmlSchemaElement).SchemaTypeName.Name, (node as XmlSchemaElement).SchemaTypeName.Namespace);
                else if ((node as XmlSchemaElement).SchemaType == null)
                    AddItem((node as XmlSchemaElement).Name, getElementBaseType(node as XmlSchemaElement), getDocumentation(node as XmlSchemaElement), (node as XmlSchemaElement));
                else if ((node as XmlSchemaElement).SchemaType != null)
                    addItems(level, (node as XmlSchemaElement).SchemaType);
            }
        }

        /// <summary>
        /// Dispatches each child, and also expands nested sequences, which the single-node overload
        /// does not handle. Other groups such as choices are not descended here.
        /// </summary>
        private void addItems(int level, XmlSchemaObjectCollection nodes)
        {
            foreach (XmlSchemaObject childnode in nodes)
            {
                addItems(level, childnode);
                if (childnode as XmlSchemaSequence != null)
                    addItems(level, (childnode as XmlSchemaSequence).Items);
            }

        }

        private Control createControlFromType(Type type)
        {
            // Used only for the fallback rows, so every column gets a TextBox whatever its data
            // type.
            return new TextBox();
        }

        private void AddItem(string nazwa, Control ctrl, string doc, XmlSchemaObject schemaObject = null)
        {
            // Counted before the null check, so a field with no control still adds height.
            item_count += 1;
            Label lab = new Label();
            lab.Margin = new Padding(0);
            // With a 416-pixel panel the label is 128 wide and a default control is 254 wide,
            // which fills one row of the flow layout.
            lab.Width = (wrapPanel2.Width / 3) - 10;
            lab.Text = nazwa;
            lab.TextAlign = ContentAlignment.MiddleRight;
            if (!String.IsNullOrEmpty(doc)) this.tp.SetToolTip(lab, doc);
            wrapPanel2.Controls.Add(lab);
            if (ctrl != null)
            {
                // A margin of 3 on all sides is the default for a Control, so only controls
                // without a custom layout are resized here. The narrow numeric box keeps its own
                // size.
                if (ctrl.Margin.All == 3)
                {
                    ctrl.Margin = new Padding(10, 1, 0, 0);
                    ctrl.Width = (wrapPanel2.Width * 2) / 3 - 23;
                }
                // This name is the key that OnShown and btn_ok_Click use to match the control to
                // the row's column.
                ctrl.Name = nazwa;
                ctrl.Tag = doc;
                wrapPanel2.Controls.Add(ctrl);
            }
        }

        private void setControlDefaults(Control ctrl)
        {
            ctrl.Margin = new Padding(10, 1, 0, 0);
            ctrl.Width = (wrapPanel2.Width * 2) / 3 - 23;            
        }
	
	    /// <summary>
	    /// Returns the value of the first markup node of the first documentation annotation.
	    /// Without one it climbs to the parent, so a simple type with no annotation shows its
	    /// element's text, and it ends with an empty string at the top.
	    /// </summary>
	    private string getDocumentation(XmlSchemaAnnotated node){
		    if (node == null) return "";
		    if (node.Annotation != null)
			    foreach (XmlSchemaObject one in node.Annotation.Items)
				    if (one as XmlSchemaDocumentation != null)
					    foreach (XmlNode node2 in (one as XmlSchemaDocumentation).Markup){
						    return node2.Value;
					    }
		    if (node.Parent as XmlSchemaAnnotated != null)
				    return this.getDocumentation(node.Parent as XmlSchemaAnnotated);
		    return "";
	    }

        /// <summary>
        /// Picks the input control for a schema node, following named types through findType and
        /// recursing until a restriction, union or attribute decides. It can return null, for
        /// example for a union with no member found or a simple type that is neither a union nor a
        /// restriction. AddItem then shows only the label.
        /// </summary>
        private Control getElementBaseType(XmlSchemaObject node)
        {
            Control ctrl = null;
            if (node as XmlSchemaAttribute != null)
            {
                TextBox txt = new TextBox();
                // An attribute with a fixed value is shown but cannot be edited.
                if (!String.IsNullOrEmpty((node as XmlSchemaAttribute).FixedValue))
                    txt.ReadOnly = true;
                ctrl = txt;
            }
            else if (node as XmlSchemaElement != null)
            {
                if ((node as XmlSchemaElement).ElementSchemaType != null
                        && (node as XmlSchemaElement).ElementSchemaType.Datatype != null
                        && (node as XmlSchemaElement).ElementSchemaType.Datatype.ValueType != null)
                    ctrl = new TextBox();
                else if ((node as XmlSchemaElement).SchemaTypeName != null)
                {
                    int level = 1; //szukamy podtypu elementu
                    XmlSchemaObject schemaObject = findType(ref level, (node as XmlSchemaElement).SchemaTypeName.Name, (node as XmlSchemaElement).SchemaTypeName.Namespace);
                    if (schemaObject != null) ctrl = getElementBaseType(schemaObject);
                    else ctrl = new TextBox();
                }
            }
            else if (node as XmlSchemaSimpleType != null)
            {
                // For a union, the first member type that findType can resolve decides the
                // control.
                if ((node as XmlSchemaSimpleType).Content as XmlSchemaSimpleTypeUnion != null)
                {
                    foreach (XmlQualifiedName qua in ((node as XmlSchemaSimpleType).Content as XmlSchemaSimpleTypeUnion).MemberTypes)
                    {
                        int level = 1; //szukamy podtypu elementu

                        XmlSchemaObject schemaObject = findType(ref level, qua.Name, qua.Namespace);
                        if (schemaObject != null) return getElementBaseType(schemaObject);
                    }
                }
                else if ((node as XmlSchemaSimpleType).Content as XmlSchemaSimpleTypeRestriction != null)
                {
                    XmlSchemaSimpleTypeRestriction restriction = (node as XmlSchemaSimpleType).Content as XmlSchemaSimpleTypeRestriction;
                    // Only the first facet is checked; if it is an enumeration, every enumeration
                    // facet becomes a drop-down entry.
                    if (restriction.Facets.Count > 0 && restriction.Facets[0] as XmlSchemaEnumerationFacet != null)
                    {
                        // Each enumeration value becomes a drop-down entry, and the user can still
                        // type other text.
                        ComboBox cbb = new ComboBox();
                        foreach (XmlSchemaObject obj in restriction.Facets)
                            if (obj as XmlSchemaEnumerationFacet != null)
                                cbb.Items.Add((obj as XmlSchemaEnumerationFacet).Value);
                        ctrl = cbb;
                    }
                    else if (restriction.BaseTypeName.Namespace == "http://www.w3.org/2001/XMLSchema")
                    {
                        if (restriction.BaseTypeName.Name == "byte"
                            || restriction.BaseTypeName.Name == "decimal")
                        {
                            // With a 416-pixel panel this box is 115 wide, and its 138-pixel right
                            // margin makes it take up a full row, about 263 pixels, like a default
                            // control.
                            TextBox tb = new TextBox() { Margin = new Padding(10, 1, (wrapPanel2.Width / 3), 0), Width = (wrapPanel2.Width / 3) - 23, TextAlign = HorizontalAlignment.Right };
                            tb.TextChanged += (ss, ee) =>
                            {
                                TextBox txt = ss as TextBox;
                                int ss_start = txt.SelectionStart;
                                // Commas are turned into dots as the user types, and the caret
                                // position is put back after Text is replaced.
                                txt.Text = txt.Text.Replace(',', '.');
                                txt.SelectionStart = ss_start;
                            };
                            ctrl = tb;

                        }
                        else
                            ctrl = new TextBox();
                    }
                    else
                    {
                        // A base type from a non-XSD namespace is resolved in the loaded schemas
                        // and its control is used.
                        int level = 1; //szukamy podtypu restriction
                        XmlSchemaObject schemaObject = findType(ref level, restriction.BaseTypeName.Name, restriction.BaseTypeName.Namespace);
                        if (schemaObject != null) ctrl = getElementBaseType(schemaObject);
                        else ctrl = new TextBox();
                    }
                }
            }
            return ctrl;
        }

        #region Button Events

        //okey
        void btn_ok_Click(object sender, EventArgs e)
        {
            // Both kinds of input are written into the row under the control's name.
            foreach (object ctrl in wrapPanel2.Controls)
                if (ctrl is TextBox || ctrl is ComboBox)
                {
                    Control c = ctrl as Control;
                    // A field from the schema with no matching column gets a new string column,
                    // which changes the table for every row.
                    if (!_row.Table.Columns.Contains(c.Name))
                        _row.Table.Columns.Add(c.Name, typeof(string));
                    // Empty input becomes DBNull where the column allows it, and otherwise the
                    // text, even if empty, is stored.
                    if (string.IsNullOrEmpty(c.Text) && _row.Table.Columns[c.Name].AllowDBNull)
                        _row[c.Name] = DBNull.Value;
                    else
                        _row[c.Name] = c.Text;
                }
            // The caller can tell a save from a cancel by the OK result, since Anuluj and Escape
            // close without setting it.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        //close
        void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without touching the row.
            this.Close();
        }

        #endregion Button Events
    }
}
