/*
 * Declares two attribute classes that only store strings for resource lookup. The property-level
 * one holds a name, description and table, each defaulting to an empty string. The class-level one
 * may appear once per class, is inherited by subclasses, and takes its table name only through the
 * constructor.
 */
using System;

namespace IxveMex.eADMIT.Common
{
    public class GlobalizedPropertyAttribute : Attribute
    {
        private string resourceName = "";
        private string resourceDescription = "";
        private string resourceTable = "";

        public GlobalizedPropertyAttribute(string name)
        {
            resourceName = name;
        }

        public string Name
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        public string Description
        {
            get 	{ return resourceDescription; }
            set 	{ resourceDescription = value; }
        }

        public string Table
        {
            get 	{ return resourceTable; }
            set 	{ resourceTable = value; }
        }
    }

    /// <summary>
    /// Table has no setter, so the name given to the constructor is the only way to set it;
    /// reflection over a subclass also finds this attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class GlobalizedObjectAttribute : Attribute
    {
        private string resourceTable = "";
        public GlobalizedObjectAttribute(string name)
        {
            resourceTable = name;
        }

        public string Table
        {
            get { return resourceTable; }
        }

    }
}
