/*
 * Holds a person's demographic and contact fields as strings plus a nested Address, and converts
 * the whole object to and from one caret-delimited line. ToString walks the writable properties by
 * reflection. It writes each string property after a caret and recurses into each non-null object
 * property. FromString splits the line and fills properties in the same reflection order,
 * recursing into the Address the constructor created. A round trip therefore depends on both
 * directions seeing the same property order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ZensaLor.Core
{
    public class Person
    {
        /// <summary>The default person.</summary>
        public static readonly Person Default = new Person
                                                    {
                                                        FamilyName = "",
                                                        GivenName = ""
                                                    };

        private string identifier;
        private string organization;
        private string alternateIdentifier;
        private string familyName;
        private string givenName;
        private string middleName;
        private string birthDate;
        private string sex;
        private string ssn;
        private string degree;
        private string homeNumber;
        private string workNumber;
        private Address address;

        /// <summary>
        /// Provides a default constructor for the <see cref="Person"/> class.
        /// </summary>
        public Person()
        {
            // FromString fills nested objects through their existing value, so a Person must start
            // with a non-null Address for its fields to be parsed into it.
            this.Address = new Address();
        }

        public string Identifier
        {
            get { return this.identifier; }
            set { this.identifier = value; }
        }

        public string Organization
        {
            get { return this.organization; }
            set { this.organization = value; }
        }

        public string AlternateIdentifier
        {
            get { return this.alternateIdentifier; }
            set { this.alternateIdentifier = value; }
        }

        public string FamilyName
        {
            get { return this.familyName; }
            set { this.familyName = value; }
        }

        public string GivenName
        {
            get { return this.givenName; }
            set { this.givenName = value; }
        }

        public string MiddleName
        {
            get { return this.middleName; }
            set { this.middleName = value; }
        }

        public string BirthDate
        {
            get { return this.birthDate; }
            set { this.birthDate = value; }
        }

        public string Sex
        {
            get { return this.sex; }
            set { this.sex = value; }
        }

        public string SSN
        {
            get { return this.ssn; }
            set { this.ssn = value; }
        }

        public string Degree
        {
            get { return this.degree; }
            set { this.degree = value; }
        }

        public string HomeNumber
        {
            get { return this.homeNumber; }
            set { this.homeNumber = value; }
        }

        public string WorkNumber
        {
            get { return this.workNumber; }
            set { this.workNumber = value; }
        }

        public Address Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        /// <summary>Converts a <see cref="Person"/> instance to string.</summary>
        /// <returns>The caret-delimited values of this person.</returns>
        public override string ToString()
        {
            var builder = new StringBuilder();
            _buildString(builder, this);
            // Every field is written with a leading caret, so the first character is dropped:
            // "^A^B" becomes "A^B". An empty builder yields an empty string.
            return builder.Length > 0 ? builder.ToString(1, builder.Length - 1) : string.Empty;
        }

        private static void _buildString(StringBuilder builder, object obj)
        {
            // Only properties with setters are emitted, matching what _buildObject can fill, so
            // read-only properties are skipped on both sides.
            var props = obj.GetType().GetProperties().Where(p => p.CanWrite).ToArray();
            foreach (PropertyInfo p in props)
            {
                var getMethod = p.GetGetMethod();
                object value = p.GetValue(obj, null);
                // String properties always produce a field, even when null, since appending a null
                // object adds nothing; that empty field reads back as an empty string, not null.
                if (getMethod.ReturnType == typeof(string))
                {
                    builder.Append('^');
                    builder.Append(value);
                    continue;
                }

                // A null nested object adds no fields. Any other object value is flattened in
                // place, with its own string properties following the same caret convention.
                if (value == null)
                    continue;
                _buildString(builder, value);
            }
        }

        public static Person FromString(string sperson)
        {
            var person = new Person();
            // sperson must not be null, since Split is called on it directly. Values must not
            // contain a caret, because the caret is the only field boundary.
            _buildObject(person, new Queue<string>(sperson.Split('^')));
            return person;
        }

        // Fill in properties of object in a queue-queue
        private static void _buildObject(object obj, Queue<string> values)
        {
            // Properties are taken in the same filtered reflection order that _buildString emits,
            // so the Nth field lands in the Nth string property.
            var props = new Queue<PropertyInfo>(obj.GetType().GetProperties().Where(p => p.CanWrite).ToArray());

            while (props.Count > 0)
            {
                var prop = props.Dequeue();
                if (prop.GetGetMethod().ReturnType == typeof(string))
                {
                    // Missing trailing fields become empty strings, so "A" fills the first string
                    // property and leaves every later one empty.
                    var value = values.Count > 0 ? values.Dequeue() : string.Empty;
                    prop.SetValue(obj, value, null);
                    continue;
                }

                // A non-string property is filled through its current value, such as the
                // constructor's Address. It shares the same queue, so nested fields continue where
                // the outer ones left off.
                var inner_obj = prop.GetValue(obj, null);
                _buildObject(inner_obj, values);
            }
        }
    }
}
