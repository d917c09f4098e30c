/*
 * Defines comment kinds TAREAS and PROYECTO; no member is 0, so default(tipoComentario) is
 * unnamed.
 */
namespace ControlTareas.Clases
{
    public enum tipoComentario
    {
        TAREAS = 1,
        PROYECTO = 2
    }
}
