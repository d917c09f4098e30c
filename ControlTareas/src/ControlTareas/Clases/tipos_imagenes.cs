/*
 * Defines three image kinds valued 1 to 3; the default value 0 matches none.
 */
namespace ControlTareas.Clases
{
    public enum tipos_imagenes
    {
        PROYECTO    = 1,
        TAREA       = 2,
        COMENTARIO  = 3
    }
}
