using System.Web;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PunctuationEntidadDAL : GenericDAL<PunctuationEntidad, int, PunctuationEntidad>
    {
        /// <summary>
        /// Constructor by Default class PunctuationEntidadDAL
        /// </summary>
        public PunctuationEntidadDAL()
        {
            selectString = "selectPunctuationEntidad";
            selectObjectString = "selectObjectPunctuationEntidad";
            insertString = "insertPunctuationEntidad";
        }

        /// <summary>
        /// Method that selects the punctuation of an entity for a month in data base
        /// </summary>
        /// <returns>Objects.PunctuationEntidad</returns>
        public PunctuationEntidad SelectPunctuationByMoth(PunctuationEntidad param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PunctuationEntidad>("selectObjectPunctuationEntidadByMonth", param);
        }

        /// <summary>
        /// Method that updates the items 
        /// </summary>
        /// <param name="punctuation"></param>
        public virtual void UpdatePunctuationEntity(PunctuationEntidad punctuation)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            mapper.Update("UpdatePunctuationEntity", punctuation);

            BLL.LogActionBLL.InsertLogAction(BLL.BLLAction.update, typeof(PunctuationEntidad), punctuation);
        }
    }
}
