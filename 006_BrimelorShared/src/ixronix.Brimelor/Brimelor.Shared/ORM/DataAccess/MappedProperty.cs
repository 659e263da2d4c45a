/*
 * Describes how one reflected property maps to a database column and moves values between objects
 * and rows. The constructor sets defaults from the property's accessors, then its attributes
 * override them; GetValue and SetValue convert enums to and from their names and coerce other
 * simple types, and both wrap access problems in DataException.
 */
using System;
using System.Reflection;
using System.Data;

namespace Brimelor.Shared.ORM.DataAccess
{

    public class MappedProperty
    {
        public readonly PropertyInfo Property;
        public readonly String ColumnName;
        public readonly Boolean PrimaryKey;
        public readonly Boolean CanSelect;
        public readonly Boolean CanInsert;
        public readonly Boolean CanUpdate;
        public readonly Boolean NotEmpty;
        public readonly Boolean IsEnum;

        public MappedProperty(PropertyInfo property)
        {
            Property = property;
            ColumnName = property.Name;
            IsEnum = property.PropertyType.IsEnum;
            PrimaryKey = false;
            // Selecting writes a column value into the object, so it needs a setter; inserting and
            // updating read from the object, so they need a getter.
            CanSelect = property.CanWrite;
            CanInsert = property.CanRead;
            CanUpdate = property.CanRead;
            NotEmpty = false;
            // Inherited attributes are included; if more than one rename is present, the last one
            // read wins.
            object[] attributes = property.GetCustomAttributes(true);
            for (int i = 0; i != attributes.Length; i++)
            {
                Object attribute = attributes[i];
                if (attribute is RenameAttribute)
                    ColumnName = (attribute as RenameAttribute).Name;
                else if (attribute is PrimaryKeyAttribute)
                    PrimaryKey = true;
                else if (attribute is NotSelectAttribute)
                    CanSelect = false;
                else if (attribute is NotInsertAttribute)
                    CanInsert = false;
                else if (attribute is NotUpdateAttribute)
                    CanUpdate = false;
                else if (attribute is NotEmptyAttribute)
                    NotEmpty = true;
            }
        }

        public Object GetValue(Object item)
        {
            if (!Property.CanRead) throw new DataException("the property '" + this + "' needs read access");
            Object result = Property.GetValue(item, null);
            // Enums leave as their member names, e.g. a value Red becomes "Red", which SetValue
            // parses back.
            if (IsEnum && result != null)
            {
                return result.ToString();
            }
            else return result;
        }

        public void SetValue(Object item, Object value)
        {
            if (!Property.CanWrite) throw new DataException("the property '" + this + "' needs write access");
            try
            {
                Object result = value;
                if (IsEnum)
                {
                    // Parsing ignores case; a null value for an enum property fails here and
                    // surfaces as a DataException.
                    result = Enum.Parse(Property.PropertyType, result.ToString(), true);
                }
                else if (result != null &&
                    result.GetType() != Property.PropertyType &&
                    result is IConvertible &&
                    !Property.PropertyType.IsGenericType)
                    result = Convert.ChangeType(result, Property.PropertyType);

                Property.SetValue(item, result, null);
            }
            catch (Exception e)
            {
                throw new DataException("invalid property value '" + this + "': " + e.Message, e);
            }
        }

        public override String ToString()
        {
            return Property.DeclaringType.Name + "." + Property.Name;
        }
    }
}
