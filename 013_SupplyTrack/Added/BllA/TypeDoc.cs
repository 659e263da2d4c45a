// Written for the build: kinds of document that DocumentoTransporteBLL records while it loads a transport document from
// the web service, so that it can undo them (ListRollBack) when the load fails. No first-commit file holds it; the
// names are the ones the DocumentoTransporteBLL fragments use (purchase order and detail, release and detail, invoice
// and detail, transport document, packing list and detail, CE web-service log, BL master and its relation, service
// detail-document relation).
namespace SupplyTrack.BLL
{
    public enum TypeDoc
    {
        PO, POD, R, RD, I, ID, TD, PL, PLD, CE, BLM, RBLM, RFS
    }
}
