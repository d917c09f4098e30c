namespace ControlTareas
{
    public enum tipoListaUsuarios
    {
        TODOS                           = 0,
        ACTIVOS                         = 1,
        ACTIVOS_Y_NULO                  = 2
    }
}
