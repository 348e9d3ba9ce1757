/*
 * Keeps named values as attributes of one "data" XElement and nested records as child elements
 * named by their key. Numbers are converted with the invariant culture, so the stored text does
 * not depend on the user's locale. Every way in or out (the copy constructor, Assign, GetXml,
 * SetXml, GetRecord, SetRecord) deep-copies the XML. No two records share an element, and changing
 * a returned element never reaches the record. Derived records such as LumpSumExpenseTP build
 * typed accessors on the protected Get/Set pairs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace BaseWrapper
{
    /// <summary>
    /// The data of a business object part (root, history, settings): named values held as one
    /// XML element, the form in which the server stores it. Copies and Assign copy the values.
    /// </summary>
    public class VRecord : VObject
    {
        private XElement mData;

        public VRecord()
        {
            mData = new XElement("data");
        }

        public VRecord(VRecord other)
        {
            mData = new XElement(other.mData);
        }

        /// <summary>
        /// Copies of the records.
        /// </summary>
        public static List<T> Copies<T>(IEnumerable<T> records) where T : VRecord, new() =>
            records.Select(record => { T copy = new T(); copy.Assign(record); return copy; }).ToList();

        public void Assign(VRecord other)
        {
            mData = new XElement(other.mData);
        }

        public XElement GetXml() => new XElement(mData);

        public void SetXml(XElement data)
        {
            // Null input becomes an empty record. The rename lets an element kept under a field
            // name, as GetRecord passes it, be adopted as this record's root.
            mData = new XElement(data ?? new XElement("data"));
            mData.Name = "data";
        }

        /// <summary>
        /// A missing attribute reads as "", never null.
        /// </summary>
        protected internal string GetString(string name) => (string)mData.Attribute(name) ?? "";

        protected internal void SetString(string name, string value)
        {
            // SetAttributeValue with a null value removes the attribute, after which Has returns
            // false.
            mData.SetAttributeValue(name, value);
        }

        protected internal bool Has(string name) => mData.Attribute(name) != null;

        /// <summary>
        /// An absent value reads as 0. Stored text must parse in the invariant culture, such as
        /// "12.50", or decimal.Parse throws FormatException.
        /// </summary>
        protected internal VFixed GetFixed(string name) => new VFixed(Has(name) ? decimal.Parse(GetString(name), CultureInfo.InvariantCulture) : 0m);

        protected internal void SetFixed(string name, VFixed value)
        {
            SetString(name, value?.GetValue().ToString(CultureInfo.InvariantCulture));
        }

        protected internal int GetInt(string name) => Has(name) ? int.Parse(GetString(name), CultureInfo.InvariantCulture) : 0;

        protected internal void SetInt(string name, int value)
        {
            SetString(name, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Parsing is case-sensitive. Text that is neither a member name nor a number throws
        /// instead of returning the fallback.
        /// </summary>
        protected internal T GetEnum<T>(string name, T fallback) where T : struct =>
            Has(name) ? (T)Enum.Parse(typeof(T), GetString(name)) : fallback;

        /// <summary>
        /// Only the exact text "true" counts: a missing attribute, or "True", reads as false.
        /// </summary>
        protected internal bool GetBool(string name) => GetString(name) == "true";

        protected internal void SetBool(string name, bool value)
        {
            SetString(name, value ? "true" : "false");
        }

        /// <summary>
        /// A missing child element yields an empty record of type T, never null.
        /// </summary>
        protected internal T GetRecord<T>(string name) where T : VRecord, new()
        {
            T record = new T();
            record.SetXml(mData.Element(name));
            return record;
        }

        protected internal void SetRecord(string name, VRecord record)
        {
            // Any earlier child of that name is replaced; a null record only removes it.
            mData.Element(name)?.Remove();
            if (record != null)
            {
                XElement data = record.GetXml();
                data.Name = name;
                mData.Add(data);
            }
        }

        protected internal List<T> GetRecords<T>(string name) where T : VRecord, new() =>
            mData.Elements(name).Select(e => { T record = new T(); record.SetXml(e); return record; }).ToList();

        protected internal void SetRecords<T>(string name, IEnumerable<T> records) where T : VRecord
        {
            // Every child of that name is removed first, so the list replaces rather than appends;
            // a null list just clears them.
            mData.Elements(name).Remove();
            foreach (T record in records ?? Enumerable.Empty<T>())
            {
                XElement data = record.GetXml();
                data.Name = name;
                mData.Add(data);
            }
        }
    }
}
