using System;
using System.Data;
using System.Data.Odbc;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.Data.SqlClient;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Generic object
    /// </summary>
    [Serializable]
    [GenerateLogAction]
    public abstract class Generic : ICloneable
    {
        /// <summary>
        /// Property name that represents the primary key of the object
        /// </summary>
        private String keyProperty = "";
        public String KeyProperty
        {
            set { keyProperty = value; }
            get { return keyProperty; }
        }

        /// <summary>
        /// Returns the value of the key property
        /// </summary>
        /// <returns></returns>
        public Object GetKeyPropertyValue()
        {
            PropertyInfo property;
            PropertyInfo[] properties = this.GetType().GetProperties();

            for (int i = 0; i < properties.Length; i++)
            {
                property = properties[i];

                if (property.Name == keyProperty.Substring(0, 1).ToUpper() + keyProperty.Substring(1))
                {
                    return property.GetValue(this, null);
                }
            }

            return null;
        }

        /// <summary>
        /// Return the table name of the current class
        /// </summary>
        /// <returns></returns>
        public String GetTableName()
        {
            return GetTableName(this);
        }

        /// <summary>
        /// Return the value of the attribute marked with [KeyProperty]
        /// </summary>
        /// <returns></returns>
        public Object GetPrimaryKeyValue()
        {
            return GetPrimaryKeyValue(this);
        }

        /// <summary>
        /// The details are checked, in order to verify that the list is not null and the
        /// property that represents the primary key is equal to 0
        /// If this method is not called before performing an update, the details
        /// will be inserted even though the current registry exists.
        /// </summary>
        public void ValidateDetails()
        {
            if (this == null)
                return;

            PropertyInfo property;
            bool isList;
            ICollection childList;
            System.Collections.ArrayList lstObjects;
            PropertyInfo[] properties = this.GetType().GetProperties();

            for (int i = 0; i < properties.Length; i++)
            {
                property = properties[i];
                isList = property.PropertyType.Name.Contains("List");

                if ((property != null) && (isList))
                {
                    if (isList)
                    {
                        childList = property.GetValue(this, null) as ICollection;

                        if (childList == null)
                            return;

                        lstObjects = new System.Collections.ArrayList(childList);

                        //Figure out if all the items from the list are new, then set to null the property
                        if ((((Generic)lstObjects[0]).GetKeyPropertyValue().ToString() == "0") ||
                            (((Generic)lstObjects[0]).GetKeyPropertyValue().ToString() == ""))
                        {
                            property.SetValue(this, null, null);
                        }
                        else
                        {
                            ((Generic)property.GetValue(this, null)).ValidateDetails();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Equals operator, used to validate if the current object is equal to
        /// another object
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Boolean operator ==(Generic x, Object y)
        {
            Generic margeX;

            //If both are null, compare the pointers 
            if (((object)x == null) || (y == null))
            {
                if (((object)x == null) && (y == null))
                {
                    return true;
                }

                return false;
            }

            margeX = y as Generic;

            //If Y is not a Generic object, they are not equal
            if ((object)margeX == null)
                return false;

            // If both are the same instance, return immediately
            if (ReferenceEquals(x, y))
                return true;

            Boolean isEquals = true;
            Object left = null;
            Object right = null;

            //iterate over the properties of the object
            PropertyInfo property;
            Boolean isList;
            foreach (PropertyInfo fieldInfo in x.GetType().GetProperties())
            {
                property = fieldInfo;
                isList = property.PropertyType.Name.Contains("List");

                if ((property != null && isEquals != false) && (!isList))
                {
                    left = fieldInfo.GetValue(x, null);
                    right = fieldInfo.GetValue(y, null);

                    if (left == null || right == null)
                    {
                        if (left != null || right != null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        isEquals = left.Equals(right);

                        if (!isEquals)
                            return false;
                    }
                }
                else
                {
                    if (isList)
                    {
                        ICollection leftList = property.GetValue(x, null) as ICollection;
                        ICollection rightList = property.GetValue(y, null) as ICollection;

                        if ((leftList == null) || (rightList == null))
                        {
                            if ((leftList == null) && (rightList == null))
                            {
                                return true;
                            }

                            return false;
                        }

                        ArrayList leftListObjects = new ArrayList(leftList);
                        ArrayList rightListObjects = new ArrayList(rightList);

                        for (int i = 0; i < leftList.Count; i++)
                        {
                            if (((Generic)leftListObjects[i]) != ((Generic)rightListObjects[i]))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return isEquals;
        }

        /// <summary>
        /// Not Equals operator, used to validate if the current object is not equal "!="
        /// another object
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Boolean operator !=(Generic x, Object y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Override of the GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Override of the Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return this == obj;
        }

        /// <summary>
        /// Creates a shallow copy of the object
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #region Static Methods

        /// <summary>
        /// Return the table name from a stated object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static String GetTableName(object obj)
        {
            try
            {
                if (obj != null)
                {
                    Object[] attributes = obj.GetType().GetCustomAttributes(typeof(SupplyTrackTableAttribute), true);

                    if (attributes != null && attributes.Length > 0)
                    {
                        for (int i = 0; i < attributes.Length; i++)
                        {
                            SupplyTrackTableAttribute attribute = attributes[i] as SupplyTrackTableAttribute;

                            if (attribute != null)
                            {
                                return attribute.TableName;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Insert(e, "Reflection error.");
            }

            return null;
        }

        /// <summary>
        /// Returns the value of the attribute marked with [KeyProperty]
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static Object GetPrimaryKeyValue(object obj)
        {
            try
            {
                if (obj != null)
                {
                    foreach (PropertyInfo property in obj.GetType().GetProperties())
                    {
                        //Retrieves the first instance of the attribute
                        object[] Attributes = property.GetCustomAttributes(typeof(KeyPropertyAttribute), true);

                        if (Attributes != null && Attributes.Length > 0)
                        {
                            for (int i = 0; i < Attributes.Length; i++)
                            {
                                KeyPropertyAttribute attribute = Attributes[i] as KeyPropertyAttribute;

                                if (attribute != null)
                                {
                                    return property.GetValue(obj, null);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Insert(e, "Reflection error.");
            }

            return null;

        }

        #endregion
    }
}
