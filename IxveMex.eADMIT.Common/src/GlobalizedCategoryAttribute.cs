/*
 * A property category whose display text is looked up by key in the resource table named by
 * TableName. The lookup uses the assembly that contains Constants. If the lookup throws, the raw
 * key is returned as the category text.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

namespace IxveMex.eADMIT.Common
{
 
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class GlobalizedCategoryAttribute : CategoryAttribute
    {
        private string table = "";

        public GlobalizedCategoryAttribute() : base()
        {
        }
        
        public GlobalizedCategoryAttribute(string name) : base(name)
        {
        }

        public string TableName
        {
            get { return table; }
            set { table = value; }
        }

        protected override string  GetLocalizedString( string value )
        {
            // A new ResourceManager is built on each call from the current TableName, so TableName
            // must name a resource set in that assembly.
            ResourceManager rm = new ResourceManager(table, Assembly.GetAssembly(typeof(IxveMex.eADMIT.Common.Constants)));
            try
            {
                return rm.GetString(value);
            }
            catch (Exception)
            {
                // A lookup failure, such as a missing resource set, makes the key itself the
                // category text.
                return value;
            }
        }
    }
}
