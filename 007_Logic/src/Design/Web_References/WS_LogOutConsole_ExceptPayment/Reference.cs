/*
 * Lists five request states, valued 0 (NoInicializado) to 4 (Completado).
 */
namespace XMLHTTP {
    public enum Estado {
        
        NoInicializado,
        
        Cargando,
        
        Cargado,
        
        Interactivo,
        
        Completado,
    }
}
