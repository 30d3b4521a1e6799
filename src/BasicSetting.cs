/*
 * Holds one scanner setting as a bindable item: an ID fixed at construction, a description, data
 * type, permission, tree parent and the offered values kept in ValueDictionary. SelectedValue is
 * the only property that raises PropertyChanged. Its setter runs on the UI dispatcher and, unless
 * IsTheNumberOfValueTooMany is set, accepts only a value already among the dictionary's values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace scm
{
    public class BasicSetting : INotifyPropertyChanged
    {
        public string Attribute { get; set; }
        public string Description { get; set; }
        public Parm_Data_Type DataType { get; set; }
        public Parm_Permission Permission { get; set; }
        public UInt16 ID { get; }
        /// <summary>
        /// When true, SelectedValue takes any typed string instead of requiring one of the listed
        /// values.
        /// </summary>
        public bool IsTheNumberOfValueTooMany;
        public Dictionary<string, string> ValueDictionary = new();
        public event PropertyChangedEventHandler PropertyChanged;
        private string _selectedValue;
        public bool IsEnable { get; set; }
        public Visibility IsVisibility { get; set; }
        public SCM_Tree_Item_Name Parent { get; set; }

        public BasicSetting(
            UInt16 id,
            string description,
            bool isEnable = true,
            Visibility isVisibility = Visibility.Visible) {

            Attribute = string.Empty;
            ValueList = new(2);
            DataType = Parm_Data_Type.Unknow;
            Permission = Parm_Permission.Unknow;

            ID = id;
            IsTheNumberOfValueTooMany = false;
            Description = description;
            IsEnable = isEnable;
            IsVisibility = isVisibility;
            Parent = SCM_Tree_Item_Name.Unknow;
        }

        public List<string> ValueList {
            // Builds a new list from ValueDictionary's values on each read, so membership checks
            // use values, not keys: with {"1":"Enable"}, "Enable" is accepted and "1" is not.
            get => ValueDictionary.Values.ToList();
            set => ValueList.AddRange(value);
        }

        public string SelectedValue {
            get => _selectedValue;
            set {
                // Invoke runs the body synchronously on the UI thread, so a set from a worker
                // thread updates the field and notifies bindings there.
                Application.Current.Dispatcher.Invoke(
                    new Action(
                        () => {
                            //When there are too many values one cannot choose in a list.
                            //This is the only way that need to input value directly.
                            if (!IsTheNumberOfValueTooMany) {
                                // Setting the current value again, or a value that is not listed,
                                // changes nothing and raises no notification.
                                if (value != _selectedValue && ValueList.Contains(value)) {
                                    _selectedValue = value;
                                    NotifyPropertyChanged("SelectedValue");
                                }
                            }
                            else {
                                _selectedValue = value;
                                NotifyPropertyChanged("SelectedValue");

                                // Reads the main window's grid selection and discards it; any
                                // exception here, including one from a null cast result, is
                                // written to the console and the new value stays set.
                                try {
                                    _ = (Application.Current.MainWindow as MainWindow).AttributeDataGrid.SelectedItems;
                                }
                                catch (Exception e) {
                                    Console.WriteLine(e);
                                }
                            }
                        }
                    )
                );
            }
        }

        private void NotifyPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                this.PropertyChanged(
                    this,
                    new PropertyChangedEventArgs(propertyName)
                );
            }
        }
    }
}
