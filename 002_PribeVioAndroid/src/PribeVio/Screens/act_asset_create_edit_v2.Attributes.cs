/*
 * Builds the attribute input rows of the asset create/edit screen for one category and keeps them
 * tied to the values the user enters. It first assembles myExtendedItemsAttributes: in EDIT mode
 * from the attributes already stored for the item, otherwise from the category's attributes after
 * per-client visibility filtering. Each entry is joined with its attribute definition for a
 * description and validation type, then sorted by SortOrder. Stored values and prefills are copied
 * in, and one inflated row per entry is added to _attributesLayout. Each row's change handlers
 * write back into that entry's Data, so the shared list always holds the current input.
 */
#pragma warning disable 1591

namespace PribeVio.Screens
{
	using Android.App;
	using Android.Content;
	using Android.Content.PM;
	using Android.Graphics;
	using Android.OS;
	using Android.Preferences;
	using Android.Provider;
	using Android.Runtime;
	using Android.Support.V4.App;
	using Android.Support.V4.Content;
	using Android.Support.V4.Widget;
	using Android.Text;
	using Android.Views;
	using Android.Views.InputMethods;
	using Android.Widget;
    using Core.BL;
    using PribeVio.AL;
    using PribeVio.AL.DataManagers;
    using static PribeVio.AL.IC_Common_Android;
	using System;
    using System.Collections.Generic;
    using System.IO;
	using System.Linq;
    using ZXing.Mobile;
    using Attribute = Core.BL.Attribute;
    using Resource = PribeVio.Resource;

	public partial class act_asset_create_edit_v2 : LocationActivity
	{
        #region "Asynch Calls"

        /// <summary>
        /// Replaces all attribute rows for categoryID and rebuilds myExtendedItemsAttributes. View
        /// changes such as show, clear, add and dismiss are posted through RunOnUiThread, so they
        /// run on the UI thread wherever the awaits resume. The list it leaves behind, with each
        /// entry's Data and View, is what the rest of the activity reads back.
        /// </summary>
        async System.Threading.Tasks.Task LoadAttributes(int categoryID)
        {
            // The progress dialog is optional, and every use of it here is guarded against null.
            if (myPageDialog != null)
            {
                RunOnUiThread(() =>
                {
                    myPageDialog.Show();
                });
            }
            // Clears rows from any earlier call, so switching category does not stack a second set
            // of rows under the first.
            RunOnUiThread(() =>
            {
                _attributesLayout.RemoveAllViews();
            });

            #region extract the list of retrieved attributes and merge them with the data object which I can use later to determine what I am looking at
            // In EDIT mode the row set comes from attributes already saved on the item. Otherwise
            // it comes from the category's definition.
            if (_activityMode == ActivityMode.EDIT)
            {
                // This lookup uses _completeItem.Item.ItemUID, while the value lookup further down
                // uses _itemUID.
                List<ItemAttribute> myXferItemAttributes = await new MyItemAttributesManager().GetItemAttributesByItemUIDAsync(_completeItem.Item.ItemUID);
                List<Attribute> myItemAttributes = new List<Attribute>();
                foreach (ItemAttribute ia in myXferItemAttributes)
                {
                    // Fetches one definition per stored attribute, one synchronous call each. The
                    // results line up by AttributeID in the join below.
                    Attribute myAttribute = new MyAttributeManager().GetAttributeByAttributeID(ia.AttributeID);
                    myItemAttributes.Add(myAttribute);
                }

                // An inner join on AttributeID followed by a sort on the item's SortOrder. Only
                // the definition supplies Description and ValidationType. All value fields are
                // reset to empty or zero with Status "A", and real values are copied in later by
                // the merge loop. If an AttributeID appears twice among the stored rows, the join
                // pairs each copy with each matching definition, giving four results for that ID.
                myExtendedItemsAttributes = myXferItemAttributes.Join(myItemAttributes,
                    ia => ia.AttributeID, a => a.AttributeID,
                    (ia, a) => new { ia, a })
                    .OrderBy(a => a.ia.SortOrder)
                    .Select(a => new ExtendedItemAttribute
                    {
                        ItemsAttributesID = 0
                        , ItemUID = 0
                        , AttributeID = a.ia.AttributeID
                        , Data = string.Empty
                        , ImageID = 0
                        , Unit = string.Empty
                        , ReaderID = IC_Common_Android.READERID
                        , EmployeeID = IC_Common_Android.CurrentLoggedInUserID
                        , SortOrder = a.ia.SortOrder
                        , DataUpdatedOffset = string.Empty
                        , DataUpdatedDate = null
                        , Status = "A"
                        , Description = a.a.Description
                        , ValidationType = a.a.ValidationType
                    }).ToList();
            }
            else
            {
                // Create mode: loads the attributes defined for the category, then narrows them
                // with any per-client visibility records.
                List<CategoriesAttributes> myCategoriesAttributes =
                    await new MyCategoriesAttributesManager().GetCompleteCategoriesAttributesByCategoryID(categoryID);
                List<CategoriesAttributesClientsVisibility> vs = new MyCatsAttribsVisibilityManager().GetCatsAttribsVisibilityByCategoryID(categoryID);
                List<CategoriesAttributes> caList = new List<CategoriesAttributes>();
                // Filtering rule: an attribute with no visibility record is kept. One whose record
                // has ExcludeOrInclude true is kept, and one whose record is false is dropped. For
                // example, with records {7: true, 9: false}, attributes 7 and 8 stay and 9 is
                // removed.
                if (vs != null && vs.Count > 0)
                {
                    //we have some records here that reference the visibility of the attributes to be handled per client
                    //so what we have to do is:
                    //if included, add it to the list, if excluded, remove from list
                    foreach (CategoriesAttributes row in myCategoriesAttributes)
                    {
                        // Only the first visibility record per CategoriesAttributesID counts. Any
                        // later duplicates are ignored.
                        CategoriesAttributesClientsVisibility cav = vs.Where(x => x.CategoriesAttributesID == row.CategoriesAttributesID).FirstOrDefault();
                        if (cav != null)
                        {
                            if (cav.ExcludeOrInclude)
                            {
                                caList.Add(row);
                            }
                        }
                        else
                        {
                            caList.Add(row);
                        }
                    }
                }
                else
                {
                    // With no visibility records, the loaded list is used as is, with nothing
                    // filtered.
                    caList = myCategoriesAttributes;
                }

                List<Attribute> myAttributes = new List<Attribute>();
                foreach (CategoriesAttributes ca in caList)
                {
                    // One definition lookup per surviving attribute, used for Description and
                    // ValidationType.
                    Attribute myAttribute = new MyAttributeManager().GetAttributeByAttributeID(ca.AttributeID);
                    myAttributes.Add(myAttribute);
                }

                // The same join and projection as EDIT mode, except that the order comes from the
                // category's SortOrder.
                myExtendedItemsAttributes = caList.Join(myAttributes,
                        ca => ca.AttributeID, a => a.AttributeID,
                        (ca, a) => new { ca, a })
                        .OrderBy(a => a.ca.SortOrder)
                        .Select(a => new ExtendedItemAttribute
                        {
                            ItemsAttributesID = 0
                           ,
                            ItemUID = 0
                           ,
                            AttributeID = a.ca.AttributeID
                           ,
                            Data = string.Empty
                           ,
                            ImageID = 0
                           ,
                            Unit = string.Empty
                           ,
                            ReaderID = IC_Common_Android.READERID
                           ,
                            EmployeeID = IC_Common_Android.CurrentLoggedInUserID
                           ,
                            SortOrder = a.ca.SortOrder
                           ,
                            DataUpdatedOffset = string.Empty
                           ,
                            DataUpdatedDate = null
                           ,
                            Status = "A"
                           ,
                            Description = a.a.Description
                           ,
                            ValidationType = a.a.ValidationType
                        }).ToList();
            }
            #endregion

            // Rows are built only when at least one attribute survives. An empty list shows the
            // placeholder message instead.
            if (myExtendedItemsAttributes != null && myExtendedItemsAttributes.Count > 0)
            {
                // Hides the "no attributes" text that an earlier empty category may have shown.
                _txtAttributesPlaceholder.Visibility = ViewStates.Gone;

                //load all Units once so we don't have to load repetitively
                List<Units> UnitsList = await new MyUnitsManager().GetUnitsAsync();

                //the logic here is different, we retrieve any values stored for this AssetUID
                List<ItemAttribute> myItemAttributesList = new List<ItemAttribute>();

                // Stored values are read only when editing. In create mode the list stays empty
                // and every entry keeps its blank Data.
                if (_activityMode == ActivityMode.EDIT)
                {
                    myItemAttributesList = await new MyItemAttributesManager().GetItemAttributesByItemUIDAsync(_itemUID);
                }

                //now for each record in itemAttributesList, create a layout
                foreach (ExtendedItemAttribute EIA in myExtendedItemsAttributes)
                {
                    //if we are using DROPDOWN or TEXT50 then we need to retrieve additional DropDown Data
                    //(only once so this should only hit the DB if for one case),
                    if (EIA.ValidationType == "DROPDOWN" || EIA.ValidationType == "TEXT50")
                    {
                        // Values for DROPDOWN and TEXT50 are fetched per attribute and narrowed by
                        // the item's sub-category. The TEXT50 case below decides between a combo
                        // box and plain text based on these values.
                        EIA.AttributeDropDowns = await new MyAttributeDropDownManager().GetAttributeDropDownsByAttributeID(EIA.AttributeID, _completeItem.Item.ItemSubCategoryUID);
                    }

                    // Copies the stored value, IDs and image onto the entry, using the first
                    // stored row with the same AttributeID.
                    ItemAttribute myTemp = myItemAttributesList.Where(x => x.AttributeID == EIA.AttributeID).FirstOrDefault();
                    if (myTemp != null)
                    {
                        EIA.ItemsAttributesID = myTemp.ItemsAttributesID;
                        EIA.ItemUID = _itemUID;
                        EIA.Data = myTemp.Data;
                        EIA.ImageID = myTemp.ImageID;
                    }

                    // Prefills from a previous item override the stored value. The ?? keeps the
                    // existing Data when no prefill matches or the matching prefill's Data is
                    // null. For example, a stored "Red" with a prefill "Blue" becomes "Blue", and
                    // with no prefill for that attribute it stays "Red".
                    if (_myPrefillsDetails != null && _myPrefillsDetails.Count > 0)
                    {
                        //we know that there are attributes to be copied from the previous item.
                        //In this case, we want to prefill any matching attributes
                        //with the proper data
                        EIA.Data = _myPrefillsDetails.Where(x => x.AttributeID == EIA.AttributeID).Select(x => x.Data).FirstOrDefault() ?? EIA.Data;
                    }

                    // A blank view is the fallback. A ValidationType that matches no case below
                    // still gets this empty view added as its row.
                    View myView = new View(this);

                    switch (EIA.ValidationType)
                    {
                        // A checkbox row whose state is written back as the text of a bool, either
                        // "True" or "False".
                        case "BOOLEAN":
                            {
                                myView = LayoutInflater.Inflate(Resource.Layout.ic_single_switch_row, null);

                                TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                attribName.Text = EIA.Description;

                                CheckBox ckbx_input = myView.FindViewById<CheckBox>(Resource.Id.input);
                                // Turns the stored text into the initial checked state, passing
                                // false to GetBooleanValue.
                                ckbx_input.Checked = EIA.Data.GetBooleanValue(false);
                                ckbx_input.CheckedChange += delegate
                                {
                                    EIA.Data = ckbx_input.Checked.ToString();
                                };

                                break;
                            }
                        // DATE and DATETIME share a button row that opens a picker. The flag
                        // passed to the picker is what tells the two apart.
                        case "DATE":
                        case "DATETIME":
                            {
                                myView = LayoutInflater.Inflate(Resource.Layout.ic_single_button_row, null);

                                TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                attribName.Text = EIA.Description;

                                Button btn_input = myView.FindViewById<Button>(Resource.Id.input);
                                String temp = EIA.Data;
                                // An empty value shows "----" on the button only. Data itself
                                // stays empty until a date is picked.
                                if (string.IsNullOrEmpty(temp))
                                {
                                    temp = "----";
                                }
                                btn_input.Text = temp;
                                btn_input.Click += delegate
                                {
                                    // The picker is created on each click, with the current time
                                    // and a time twenty years ahead. Its first flag is true only
                                    // for DATETIME.
                                    var mydt = new MyDateTimePickerV2(this, EIA.ValidationType == enumValidationFormats.DATETIME, DateTime.Now, DateTime.Now.AddYears(20));
                                    // A chosen value updates both the button label and the entry,
                                    // so what is shown and what is saved stay the same text.
                                    mydt.AddOnChangeDateListener((object sender, MyDateTimePickerV2.OnChangeDateEventArgs e) =>
                                    {
                                        btn_input.Text = e.value;
                                        EIA.Data = e.value;
                                    });
                                    mydt.Create(String.Empty, false).Show();
                                };

                                break;
                            }
                        // A spinner row built from the fetched drop-down values. This layout's add
                        // icon is hidden here.
                        case "DROPDOWN":
                            {
                                myView = LayoutInflater.Inflate(Resource.Layout.ic_dropdown_with_add_row, null);

                                TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                attribName.Text = EIA.Description;

                                ImageView plusImageView = myView.FindViewById<ImageView>(Resource.Id.imgPlus);
                                plusImageView.Visibility = ViewStates.Gone;

                                Spinner spn_input = myView.FindViewById<Spinner>(Resource.Id.input);
                                if (EIA.AttributeDropDowns != null && EIA.AttributeDropDowns.Count > 0)
                                {
                                    // Only active values with Status "A" are offered, sorted by
                                    // SortOrder.
                                    List<string> hardCodeValues = EIA.AttributeDropDowns.OrderBy(x => x.SortOrder)
                                        .Where(x => x.Status == "A")
                                        .Select(x => x.Value).ToList();
                                    IC_DropDownAdapter dropAdapter = new PribeVio.AL.IC_Common_Android.IC_DropDownAdapter(this, hardCodeValues);
                                    spn_input.Adapter = dropAdapter;

                                    // The match is on the exact, case-sensitive value text.
                                    int position = hardCodeValues.IndexOf(EIA.Data); //going to try to match by value
                                    if (position >= 0)
                                    {
                                        spn_input.SetSelection(position);
                                    }
                                    else
                                    {
                                        //we are going to set up our list so that we at least show a value selected
                                        List<string> tempList = new List<string> { EIA.Data };
                                        // A stored value not among the active choices is put at
                                        // the top so it stays visible and selected. For example,
                                        // Data "Teal" with choices [Red, Green] gives [Teal, Red,
                                        // Green] with item 0 selected. An empty Data adds an empty
                                        // first entry in the same way.
                                        tempList.AddRange(hardCodeValues);
                                        dropAdapter = new PribeVio.AL.IC_Common_Android.IC_DropDownAdapter(this, tempList);
                                        spn_input.Adapter = dropAdapter;
                                        spn_input.SetSelection(tempList.IndexOf(EIA.Data));
                                    }
                                }

                                // Every selection replaces Data with the text of the chosen item.
                                spn_input.ItemSelected += delegate
                                {
                                    EIA.Data = spn_input.SelectedItem.ToString();
                                };

                                break;
                            }
                        // Measurement types share a number box plus a unit spinner. The spinner
                        // lists units whose UnitTypeID equals the validation type string.
                        case "LENGTH":
                        case "MASS":
                        case "POWER":
                        case "PRESSURE":
                        case "TEMPERATURE":
                        case "VOLUME":
                        case "FEETINCHES":
                            {
                                myView = LayoutInflater.Inflate(Resource.Layout.ic_n_text_with_spinner_row, null);
                                TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                attribName.Text = EIA.Description;

                                EditText edtxt_input = myView.FindViewById<EditText>(Resource.Id.input);
                                Spinner spn_input = myView.FindViewById<Spinner>(Resource.Id.spn_attr_units);

                                // Caps the typed value at 250 characters.
                                edtxt_input.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(250) });

                                //show our unit values in a list (GIVEN the validation type equals the given 'types')
                                List<string> hardCodeValues = UnitsList.Where(a => a.UnitTypeID == EIA.ValidationType)
                                    .Select(x => x.Unit).ToList();
                                // The third argument, false, separates this adapter from the
                                // drop-down ones above.
                                IC_DropDownAdapter dropAdapter = new PribeVio.AL.IC_Common_Android.IC_DropDownAdapter(this, hardCodeValues, false);
                                spn_input.Adapter = dropAdapter;

                                //then in the data field, we have VALUE SPACE UNIT, so now, we need to split that and assign them properly if we have it

                                if (!string.IsNullOrEmpty(EIA.Data))
                                {
                                    // Data is stored as value, a space, then unit. Everything
                                    // before the last space is the value and the last token is the
                                    // unit. For example, "12.5 kg" gives a text of "12.5" with
                                    // "kg" looked up in the unit list. Data without a space, such
                                    // as "12.5", gives an empty text box, and "12.5" is looked up
                                    // as the unit.
                                    string[] temp = EIA.Data.Split(' ');

                                    List<string> templist = new List<string>();
                                    for (int i = 0; i < temp.Length - 1; i++)
                                    {
                                        templist.Add(temp[i]);
                                    }
                                    string tempString = string.Join(" ", templist);
                                    string tempsuffix = temp[temp.Length - 1];

                                    edtxt_input.Text = tempString;
                                    spn_input.SetSelection(hardCodeValues.IndexOf(tempsuffix));   
                                }

                                // Both handlers rebuild Data as text + ' ' + selected unit, so a
                                // change to either part keeps the "value unit" form. For example,
                                // "12.5" with "kg" becomes "12.5 kg".
                                edtxt_input.TextChanged += delegate
                                {
                                    EIA.Data = edtxt_input.Text + ' ' + spn_input.SelectedItem;
                                };

                                // Without this handler, changing only the unit would leave the old
                                // unit in Data.
                                spn_input.ItemSelected += delegate
                                {
                                    EIA.Data = edtxt_input.Text + ' ' + spn_input.SelectedItem;
                                };

                                break;
                            }
                        // A number-entry row. In this code its only limit is the 250-character
                        // filter, and the raw text is stored.
                        case "INTEGER":
                            {
                                myView = LayoutInflater.Inflate(Resource.Layout.ic_n_text_row, null);

                                TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                attribName.Text = EIA.Description;

                                EditText edtxt_input = myView.FindViewById<EditText>(Resource.Id.input);
                                edtxt_input.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(250) });
                                edtxt_input.Text = EIA.Data;

                                edtxt_input.TextChanged += delegate
                                {
                                    EIA.Data = edtxt_input.Text;
                                };

                                break;
                            }
                        // A free-text row limited to 250 characters, with the raw text copied to
                        // Data on every change.
                        case "TEXT250":
                            {
                                myView = LayoutInflater.Inflate(Resource.Layout.ic_single_text_row, null);

                                TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                attribName.Text = EIA.Description;

                                EditText edtxt_input = myView.FindViewById<EditText>(Resource.Id.input);
                                edtxt_input.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(250) });
                                edtxt_input.Text = EIA.Data;

                                edtxt_input.TextChanged += delegate
                                {
                                    EIA.Data = edtxt_input.Text;
                                };

                                break;
                            }
                        // TEXT50 becomes a combo box with suggestions when active drop-down values
                        // exist, and a plain text row otherwise. Both are limited to 50
                        // characters.
                        case "TEXT50":
                            {
                                List<string> TEXT50s = new List<string>();
                                if (EIA.AttributeDropDowns != null)
                                {
                                    //go ahead and get our hardcoded answers
                                    TEXT50s = EIA.AttributeDropDowns.OrderBy(x => x.SortOrder)
                                        .Where(x => x.Status == "A")
                                        .Select(x => x.Value)
                                        .ToList();
                                }

                                // Values that exist but are all inactive still fall through to the
                                // plain text row.
                                if (TEXT50s != null && TEXT50s.Count > 0)
                                {
                                    //do the ComboBox Version in this case
                                    myView = LayoutInflater.Inflate(Resource.Layout.ic_single_combobox_row, null);

                                    var cmbox = myView.FindViewById<PribeVio.AL.IC_ComboBox>(Resource.Id.input);

                                    TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                    attribName.Text = EIA.Description;

                                    // The 50-character limit is set on the combo box itself, since
                                    // this branch applies no input filter.
                                    cmbox.MaxLength = 50;
                                    cmbox.SetAdaptor(TEXT50s.ToArray());
                                    cmbox.Text = EIA.Data;

                                    // Typed text or a chosen suggestion is stored as is, so values
                                    // outside the list are accepted.
                                    cmbox.cmboxTextChanged += delegate
                                    {
                                        EIA.Data = cmbox.Text.ToString();
                                    };
                                }
                                else
                                {
                                    //do the normal text Within
                                    myView = LayoutInflater.Inflate(Resource.Layout.ic_single_text_row, null);

                                    TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                    attribName.Text = EIA.Description;

                                    EditText edtxt_input = myView.FindViewById<EditText>(Resource.Id.input);
                                    edtxt_input.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(50) });
                                    edtxt_input.Text = EIA.Data;

                                    edtxt_input.TextChanged += delegate
                                    {
                                        EIA.Data = edtxt_input.Text;
                                    };
                                }

                                break;
                            }

                        // GPS positions are entered and stored as free text of up to 250
                        // characters. This row does not read the location itself.
                        case "GPSPOSITION":
                            {
                                myView = LayoutInflater.Inflate(Resource.Layout.ic_single_text_row, null);

                                TextView attribName = myView.FindViewById<TextView>(Resource.Id.txtName);
                                attribName.Text = EIA.Description;

                                EditText edtxt_input = myView.FindViewById<EditText>(Resource.Id.input);
                                edtxt_input.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(250) });
                                edtxt_input.Text = EIA.Data;

                                edtxt_input.TextChanged += delegate
                                {
                                    EIA.Data = edtxt_input.Text;
                                };
                                break;
                            }
                    }
                    // Keeps the row on its entry so the view can be found again from
                    // myExtendedItemsAttributes. Each handler above captures its own loop's EIA,
                    // so every row writes only to its own entry.
                    EIA.View = myView;
                    // Rows are queued in list order, so they appear sorted by SortOrder.
                    RunOnUiThread(() =>
                    {
                        _attributesLayout.AddView(EIA.View);
                    });
                }
            }
            else
            {
                // Shows why the section is empty. This also undoes the hidden state left by an
                // earlier non-empty category.
                RunOnUiThread(() =>
                {
                    _txtAttributesPlaceholder.Text = "No Attributes for this Category";
                    _txtAttributesPlaceholder.Visibility = ViewStates.Visible;
                });
            }

            // Closes the dialog opened at the start. It is posted after every row, so it runs
            // after the queued additions.
            if (myPageDialog != null)
            {
                RunOnUiThread(() =>
                {
                    myPageDialog.Dismiss();
                });
            }

            // Logs completion under the activity's type name.
            writeDebugOutput(this.GetType().ToString(), "ItemsAttributes Loading Complete");
        }
		#endregion
	}
}
