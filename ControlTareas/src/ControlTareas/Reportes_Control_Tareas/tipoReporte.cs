namespace ControlTareas.Reportes_Control_Tareas
{
    public enum tipoReporte
    {
        TODOS       = 1,
        USUARIO     = 2
    }
}
