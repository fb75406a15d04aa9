/*
 * Declares a read-write nullable int Id, so implementers can leave it null.
 */
namespace ALTADOR.ALTADOR2.Configuration
{
    public interface IId
        {
            int? Id { get; set; }
        }
}
