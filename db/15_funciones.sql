-- Schema funciones: functions that several screens call.
CREATE SCHEMA IF NOT EXISTS funciones;

-- 008 purchasing list: marks an order line as worked by the employee, or unmarks it; true when the line exists.
CREATE FUNCTION funciones.ft_actualizar_selecciondar_pedido_detalle(p_seleccionar boolean, p_detalleid int, p_usuario varchar)
        RETURNS boolean AS $$
    WITH marcada AS (
        UPDATE public.pedidos_detalle SET seleccionar = p_seleccionar, codigoempleado_selecciono = p_usuario
        WHERE detallepedidoid = p_detalleid
        RETURNING 1)
    SELECT EXISTS (SELECT 1 FROM marcada);
$$ LANGUAGE sql;
