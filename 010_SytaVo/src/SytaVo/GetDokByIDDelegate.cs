/*
 * Delegate that maps a long id to a result typed as object.
 */
namespace SytaVo {
    
    
    
    public delegate object DokSelectGetDokDelegate(long id);
}
