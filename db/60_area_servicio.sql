-- Schema area_servicio (006): the workshop's purchase vouchers, printed at the branch's cash box.
CREATE SCHEMA area_servicio;

CREATE TABLE area_servicio.vales_taller (
    id_vale serial PRIMARY KEY,
    sucursal varchar NOT NULL,
    id_ordentrabajo int NOT NULL,
    fecha date NOT NULL DEFAULT current_date,
    proveedor varchar NOT NULL,
    tienda varchar NOT NULL DEFAULT '',
    empleado_solicito varchar NOT NULL,
    empleado_autoriza varchar NOT NULL,
    empleado_autorizo_firma varchar NOT NULL,
    informacion_adicional varchar NOT NULL DEFAULT '',
    monto_vale numeric(14,2) NOT NULL,
    impuesto numeric(14,2) NOT NULL DEFAULT 0,
    impreso boolean NOT NULL DEFAULT false
);

-- The branch's vouchers that wait to print; they count as printed once handed out.
CREATE FUNCTION area_servicio.ft_proc_devuelve_datos_vale_taller(p_sucursal varchar)
RETURNS TABLE (empleado_autorizo_firma varchar, empleado_autoriza varchar, fecha varchar, informacion_adicional varchar, monto_vale numeric,
               proveedor varchar, tienda varchar, empleado_solicito varchar, id_ordentrabajo int, impuesto numeric, total numeric)
LANGUAGE sql AS $$
    UPDATE area_servicio.vales_taller v SET impreso = true
    WHERE v.sucursal = p_sucursal AND NOT v.impreso
    RETURNING v.empleado_autorizo_firma, v.empleado_autoriza, to_char(v.fecha, 'DD/MM/YYYY')::varchar, v.informacion_adicional, v.monto_vale,
              v.proveedor, v.tienda, v.empleado_solicito, v.id_ordentrabajo, v.impuesto, v.monto_vale + v.impuesto;
$$;
