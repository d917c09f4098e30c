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

-- 005 invoicing: the commissions of an invoice, worked out from the saved invoice.
-- The mechanic's commission on an invoice, recorded once; returns its amount.
CREATE FUNCTION funciones.generar_comision_mecanico(numerofactura varchar, sucursal char, codigomecanico varchar)
RETURNS numeric LANGUAGE plpgsql AS $$
DECLARE
    v_comision numeric;
    v_fecha timestamp;
BEGIN
    SELECT round((f.subtotal - f.descuento) * m.comision / 100 * (1 - p.isc / 100)
                 * CASE WHEN f.formapago = 3 THEN 1 - p.ctc / 100 ELSE 1 END, 2), f.fechaemision
      INTO v_comision, v_fecha
    FROM public.facturas f, public.mecanicos m, public.comisiones_parametros p
    WHERE f.numerofactura = generar_comision_mecanico.numerofactura AND m.codigomecanico = generar_comision_mecanico.codigomecanico;
    IF v_comision IS NULL THEN
        RETURN 0;
    END IF;
    DELETE FROM public.comisiones_mecanico c WHERE c.numerofactura = generar_comision_mecanico.numerofactura;
    INSERT INTO public.comisiones_mecanico (numerofactura, codigomecanico, fecha, comision, cero, sucursal)
    VALUES (generar_comision_mecanico.numerofactura, generar_comision_mecanico.codigomecanico, v_fecha, v_comision, false,
            trim(generar_comision_mecanico.sucursal));
    RETURN v_comision;
END;
$$;

-- The sellers' commissions of a range of a branch's invoices, worked out again from the saved invoices;
-- returns their sum.
CREATE FUNCTION funciones.generar_comisiones(factura_desde char, factura_hasta char, sucursal char)
RETURNS numeric LANGUAGE plpgsql AS $$
DECLARE
    v_total numeric;
BEGIN
    UPDATE public.comisiones_vendedor c
    SET comision = round((f.subtotal - f.descuento)
                         * public.ft_porcentaje_comision_vendedor(f.sucursal,
                               (ARRAY['POS','Mayorista','Flota','Orden','Ticket','HojaRepuesto','Forzada'])[f.tipofacturacion + 1],
                               f.tipofactura) / 100
                         * (1 - p.isc / 100) * CASE WHEN f.formapago = 3 THEN 1 - p.ctc / 100 ELSE 1 END, 2)
    FROM public.facturas f, public.comisiones_parametros p
    WHERE c.numerofactura = f.numerofactura AND f.sucursal = trim(generar_comisiones.sucursal)
      AND f.numerofactura BETWEEN trim(factura_desde) AND trim(factura_hasta);
    SELECT coalesce(sum(c.comision), 0) INTO v_total FROM public.comisiones_vendedor c
    WHERE c.numerofactura BETWEEN trim(factura_desde) AND trim(factura_hasta);
    RETURN v_total;
END;
$$;
