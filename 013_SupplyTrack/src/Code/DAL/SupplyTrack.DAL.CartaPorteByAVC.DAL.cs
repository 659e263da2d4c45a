/*
 * Data access for CartaPorteByAVC records through named IBatisNet statements: an insert that
 * returns the new key, a list by AVC id and a delete by example. Each of them fetches the mapper
 * on first use.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for CartaPorteByAVCDAL
    /// </summary>
    public class CartaPorteByAVCDAL: GenericDAL<CartaPorteByAVC,Int32,CartaPorteByAVC>
    {
        public CartaPorteByAVCDAL()
        {
        }
        public int InsertCartaPorteByAVC(CartaPorteByAVC objAVC) {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // The insert result is unboxed straight to int, so the mapped statement must return an
            // Int32 key. A null or differently typed result throws instead of giving a default.
            return (int)mapper.Insert("InsertCartaPorteByAVC", objAVC);

        }
        //SelectCartaPorteByAVC
        public IList<CartaPorteByAVC> SelectCartaPorteByAVC(Int32 IdAVC)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Returns every row mapped for the given AVC id as a list.
            return this.mapper.QueryForList<CartaPorteByAVC>("SelectCartaPorteByAVC", IdAVC);
        }
        //DeleteCartaPorteByAVC
        public void DeleteCartaPorteByAVC(CartaPorteByAVC ObjAVC)
        {
            if (this.mapper == null) this.mapper = IBatisNet.DataMapper.Mapper.Instance();
            this.mapper.Delete("DeleteCartaPorteByAVC", ObjAVC);
        }
    }
}
