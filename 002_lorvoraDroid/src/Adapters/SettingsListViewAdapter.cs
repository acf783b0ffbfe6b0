/*
 * Shows the reader settings as one flat list: each top-level SettingsItem is followed by rows for
 * its options, and each row is drawn as a header, last-page toggle, radio button, rotation pair or
 * divider, depending on its type. Taps go to the reader controller from ReaderApplication: radio
 * choices and rotations are applied by id, and the toggle is reported to the
 * ISettingsLastReadStatus listener. After a tap, UpdateRadioButtonJson flips statuses in the
 * shared static group list and asks the list to rebind. The rebind reads those same option objects
 * through the flattened row list.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Reader;


namespace lorvora.Droid.Adapters {
    public class SettingsListViewAdapter : BaseAdapter {
        Context context;
        /// <summary>
        /// The radio view bound most recently; each RADIO_BUTTON bind overwrites it.
        /// </summary>
        RadioButton radio;
        /// <summary>
        /// Row type codes returned by GetItemViewType. They run from 0 to 4 to match ViewTypeCount
        /// (HEADER + 1), so HEADER must stay the largest.
        /// </summary>
        static int HEADER = 4;
        static int LAST_PAGE = 1;
        static int ROTATION = 2;
        static int RADIO_BUTTON = 3;
        static int LINEAR = 0;
        LayoutInflater _inflater;
        /// <summary>
        /// Static, so every instance shares it. A new adapter's constructor replaces it, and so
        /// does UpdateRadioButtonJson. It holds the top-level groups, not the flattened rows.
        /// </summary>
        public static List<SettingsItem> _settingsItems;
        /// <summary>
        /// Flattened rows in display order. Built once in the constructor and not rebuilt later, so
        /// the row count stays fixed while statuses change through the shared option objects.
        /// </summary>
        List<SettingsItem> _settingsItemsList;
        /// <summary>
        /// State of the last-page toggle. It is set from the item on bind and from the switch on
        /// tap, and UpdateRadioButtonJson copies it into every one-option group.
        /// </summary>
        public bool _status = true;
        SettingsItem settingsParent;
        public int _currentSelection;
        IPdfReaderViewController _readerController;
        List<SettingsItem> _settingsUpdated;
        private ISettingsLastReadStatus _settingsLastReadStatusListner;



        #region constructor

        public SettingsListViewAdapter(Context context, List<SettingsItem> settingsItems, ISettingsLastReadStatus settingsLastReadStatus) {
            this.context = context;
            _inflater = LayoutInflater.FromContext(context);
            _settingsItems = settingsItems;
            _settingsLastReadStatusListner = settingsLastReadStatus;
            _readerController = ReaderApplication.GetInstance();
            // Must run after _settingsItems is assigned, because it builds the rows from that
            // list.
            GetSettingsItems();
        }
        #endregion

        /// <summary>
        /// Adds each group, then every option except the one titled "rotate_right". For example,
        /// groups A(a1, a2) and R(rotate_left, rotate_right) give rows A, a1, a2, R, rotate_left. A
        /// null or empty input gives no rows.
        /// </summary>
        void GetSettingsItems() {
            _settingsItemsList = new List<SettingsItem>();
            if (_settingsItems != null && _settingsItems.Count != 0) {
                for (int i = 0; i < _settingsItems.Count; i++) {
                    _settingsItemsList.Add(_settingsItems[i]);
                    settingsParent = _settingsItems[i];
                    if (settingsParent.Options != null) {
                        for (int j = 0; j < settingsParent.Options.Count; j++) {
                            // Dropping rotate_right leaves a single rotate_left row, which GetView
                            // draws as one row holding both rotate buttons.
                            if (settingsParent.Options[j].Title != "rotate_right") {
                                _settingsItemsList.Add(settingsParent.Options[j]);
                            }

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns the position, boxed as a Java object, rather than the SettingsItem at it.
        /// </summary>
        public override Java.Lang.Object GetItem(int position) {
            return position;
        }

        public override long GetItemId(int position) {
            return position;
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins. A titled group with options and Id
        /// 0 is HEADER. A row with Id PDF_LAST_PAGE_READ, a non-null title and no options is
        /// LAST_PAGE. Any other non-zero Id is RADIO_BUTTON, and an Id-0 "rotate_left" row is
        /// ROTATION. Because the non-zero check comes first, a rotate_left row needs Id 0 to get
        /// the rotation pair.
        /// </summary>
        public override int GetItemViewType(int position) {
            if (_settingsItemsList != null) {

                if (_settingsItemsList[position].Title != "" && _settingsItemsList[position].Options != null && _settingsItemsList[position].Id == 0) {
                    return HEADER;
                } else if (_settingsItemsList[position].Title != null && _settingsItemsList[position].Id == ReaderConstants.PDF_LAST_PAGE_READ && _settingsItemsList[position].Options == null && _settingsItemsList[position].Title != "rotate_left") {
                    return LAST_PAGE;
                } else if (_settingsItemsList[position].Id != 0) {
                    return RADIO_BUTTON;
                } else if (_settingsItemsList[position].Title == "rotate_left") {
                    return ROTATION;
                } else {
                    return LINEAR;
                }
            } else {
                return 0;
            }
        }
        /// <summary>
        /// One view type for each type constant, LINEAR (0) through HEADER (4).
        /// </summary>
        public override int ViewTypeCount {
            get {
                return HEADER + 1;
            }
        }
        /// <summary>
        /// Views are never reused. Every row is inflated again on each bind, so a recycled
        /// header or toggle never shows earlier content.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) {

            // Every row type is inflated fresh. The else branch below is reached only for a
            // non-null convertView of type RADIO_BUTTON.
            if (convertView == null || GetItemViewType(position) != RADIO_BUTTON) {
                if (GetItemViewType(position) == HEADER) {
                    convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService))
                        .Inflate(Resource.Layout.column_line_header, parent, false);
                    TextView txtHeader = (TextView)convertView.FindViewById(Resource.Id.headerTextView);
                    // The item's Title is a key that picks the header string; any key not listed
                    // here falls back to the fit title.
                    if (_settingsItemsList[position].Title == "settings_rotate_title") {
                        txtHeader.Text = context.Resources.GetString(Resource.String.settings_rotate_title);
                    } else if (_settingsItemsList[position].Title == "settings_layout_title") {
                        txtHeader.Text = context.Resources.GetString(Resource.String.settings_layout_title);
                    } else if (_settingsItemsList[position].Title == "settings_zoom_title") {
                        txtHeader.Text = context.Resources.GetString(Resource.String.settings_zoom_title);
                    } else {
                        txtHeader.Text = context.Resources.GetString(Resource.String.settings_fit_title);
                    }
                } else if (GetItemViewType(position) == LAST_PAGE) {
                    convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService))
                        .Inflate(Resource.Layout.toggle_with_line, parent, false);
                    TextView txtLabel = (TextView)convertView.FindViewById(Resource.Id.txt_lastPage_label);
                    Android.Widget.Switch switchBtn = (Android.Widget.Switch)convertView.FindViewById(Resource.Id.switch_lastPage_button);
                    txtLabel.Text = context.Resources.GetString(Resource.String.settings_last_read_title);
                    if (_settingsItemsList[position].Id == ReaderConstants.PDF_LAST_PAGE_READ) {
                        // _status must hold the bound toggle state, because a radio tap also runs
                        // UpdateRadioButtonJson, which copies _status into one-option groups.
                        _status = _settingsItemsList[position].Status;
                        switchBtn.Checked = _status;
                        // A new switch is inflated on each bind, so this handler is attached once
                        // per view instance.
                        switchBtn.Click += SelectedSwitchButton;
                    }
                } else if (GetItemViewType(position) == RADIO_BUTTON) {
                    convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService))
                        .Inflate(Resource.Layout.radio_button_with_line, parent, false);
                    // Setting radio.Id to the option's Id lets SelectedRadioButton tell from the
                    // sender which option was tapped. An Id outside 1 to 6 leaves the radio with
                    // no text, state or handler.
                    radio = (RadioButton)convertView.FindViewById(Resource.Id.radioButton_with_line);
                    if (_settingsItemsList[position].Id == 3) {
                        radio.Text = context.Resources.GetString(Resource.String.settings_double_page_start_single);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 3;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 4) {
                        radio.Text = context.Resources.GetString(Resource.String.settings_double_page_start_double);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 4;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 1) {

                        radio.Text = context.Resources.GetString(Resource.String.settings_double_cover_page);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 1;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 2) {

                        radio.Text = context.Resources.GetString(Resource.String.mark_double);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 2;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 5) {

                        radio.Text = context.Resources.GetString(Resource.String.marked);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 5;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 6) {
                        radio.Text = context.Resources.GetString(Resource.String.settings_fit_width);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 6;
                        radio.Click += SelectedRadioButton;
                    }
                } else if (GetItemViewType(position) == ROTATION) {
                    convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService))
                        .Inflate(Resource.Layout.rotation_with_line, parent, false);
                    Button btnLeft = (Button)convertView.FindViewById(Resource.Id.rotation_left);
                    View btnRight = (Button)convertView.FindViewById(Resource.Id.rotation_right);
                    // The ids are passed to ApplyPDFSettings as the rotate-left and rotate-right
                    // codes.
                    btnLeft.Id = ReaderConstants.PDF_ROTATE_LEFT;
                    btnRight.Id = ReaderConstants.PDF_ROTATE_RIGHT;
                    // Both buttons share this handler; the ids set above tell them apart.
                    btnLeft.Click += SelectedRotation;
                    btnRight.Click += SelectedRotation;

                } else {
                    // Any row not matched above, LINEAR included, shows only a divider.
                    convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService))
                     .Inflate(Resource.Layout.divider_line, parent, false);
                }


            } else if (convertView != null) {
                if (GetItemViewType(position) == RADIO_BUTTON) {
                    // Binds the same way as the RADIO_BUTTON branch above, discarding the recycled
                    // convertView.
                    convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService))
                             .Inflate(Resource.Layout.radio_button_with_line, parent, false);
                    radio = (RadioButton)convertView.FindViewById(Resource.Id.radioButton_with_line);
                    if (_settingsItemsList[position].Id == 3) {
                        radio.Text = context.Resources.GetString(Resource.String.settings_double_page_start_single);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 3;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 4) {
                        radio.Text = context.Resources.GetString(Resource.String.settings_double_page_start_double);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 4;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 1) {

                        radio.Text = context.Resources.GetString(Resource.String.settings_double_cover_page);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 1;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 2) {

                        radio.Text = context.Resources.GetString(Resource.String.mark_double);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 2;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 5) {

                        radio.Text = context.Resources.GetString(Resource.String.marked);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 5;
                        radio.Click += SelectedRadioButton;
                    } else if (_settingsItemsList[position].Id == 6) {
                        radio.Text = context.Resources.GetString(Resource.String.settings_fit_width);
                        radio.Checked = _settingsItemsList[position].Status;
                        radio.Id = 6;
                        radio.Click += SelectedRadioButton;
                    }
                }
            }
            return convertView;
        }

        /// <summary>
        /// Stores the new toggle state and reports it to the listener. It then runs
        /// UpdateRadioButtonJson with the switch's view id, whose one-option branch copies _status
        /// into every one-option group.
        /// </summary>
        void SelectedSwitchButton(Object sender, EventArgs e) {
            var switchButton = (Android.Widget.Switch)sender;
            _status = switchButton.Checked;
            _settingsLastReadStatusListner.LastReadStatus(_status);
            UpdateRadioButtonJson(switchButton.Id);
        }

        /// <summary>
        /// The sender's id is one of the rotate constants set in GetView, so it is passed to
        /// ApplyPDFSettings unchanged.
        /// </summary>
        void SelectedRotation(Object sender, EventArgs e) {
            var buttonId = ((Button)sender).Id;
            _readerController.ApplyPDFSettings(buttonId);
        }

        /// <summary>
        /// Looks in two-option groups for the option whose Id equals the sender's id. It acts only
        /// when that option is off, so tapping the selected option does nothing. It applies the
        /// option, flips the pair through UpdateRadioButtonJson, and for the day or night theme
        /// sets the controller's mode to false or true. Every group's Options must be non-null,
        /// because Count is read without a check.
        /// </summary>
        void SelectedRadioButton(Object sender, EventArgs e) {
            var radioButton = (RadioButton)sender;
            int btnId = radioButton.Id;
            foreach (SettingsItem setting in _settingsItems) {
                if (setting.Options.Count == 2) {
                    for (int i = 0; i < 2; i++) {
                        if (setting.Options[i].Id == btnId) {
                            if (setting.Options[i].Status == false) {
                                radioButton.Checked = true;
                                _readerController.ApplyPDFSettings(btnId);

                                UpdateRadioButtonJson(btnId);
                                if (setting.Options[i].Id == ReaderConstants.PDF_THEME_DAY) {
                                    _readerController.SetCurrentMode(false);
                                } else if (setting.Options[i].Id == ReaderConstants.PDF_THEME_NIGHT) {
                                    _readerController.SetCurrentMode(true);
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Flips every option's Status in each two-option group that contains ButtonId: with 3 on
        /// and 4 off, ButtonId 4 leaves 3 off and 4 on. One-option groups get _status. The new list
        /// reuses the same SettingsItem objects that _settingsItemsList holds, so
        /// NotifyDataSetChanged redraws the radios and the toggle with the new values.
        /// </summary>
        public void UpdateRadioButtonJson(int ButtonId) {
            _settingsUpdated = new List<SettingsItem>();
            foreach (SettingsItem setting in _settingsItems) {
                if (setting.Options.Count == 2) {
                    for (int i = 0; i < 2; i++) {
                        if (setting.Options[i].Id == ButtonId) {
                            foreach (SettingsItem option in setting.Options) {
                                if (option.Status == false) {
                                    option.Status = true;
                                } else if (option.Status == true) {
                                    option.Status = false;
                                }

                            }
                        }
                    }


                }
                // Runs on every call, not only toggle taps, so one-option groups always hold the
                // current _status afterwards.
                if (setting.Options.Count == 1) {
                    foreach (SettingsItem option in setting.Options) {
                        option.Status = _status;
                    }
                }
                _settingsUpdated.Add(setting);

            }
            _settingsItems = _settingsUpdated;

            NotifyDataSetChanged();
        }
        /// <summary>
        /// Counts flattened rows, which are fixed at construction.
        /// </summary>
        public override int Count {
            get {
                return _settingsItemsList.Count;
            }
        }
    }
}
