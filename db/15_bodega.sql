-- Schema bodega (008 purchasing list): the warehouse's quotations of products, line by line; purchasing marks
-- each line as worked.
CREATE SCHEMA IF NOT EXISTS bodega;

CREATE TABLE bodega.pedido_cotizacion (
    numero_cotizacion serial PRIMARY KEY,
    sucursal varchar,
    codigoempleado varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE bodega.pedido_cotizacion_detalle (
    detalleid serial PRIMARY KEY,
    numero_cotizacion int NOT NULL REFERENCES bodega.pedido_cotizacion,
    codigoproducto varchar NOT NULL,
    cantidad int NOT NULL,
    trabajado boolean NOT NULL DEFAULT false,
    codigoempleado_trabajo varchar,
    fecha_trabajado timestamp
);

CREATE FUNCTION bodega.sp_pedido_cotizacion_detalle_registro_trabajado__upd(p_detalleid int, p_codigoempleado varchar,
        p_trabajado boolean) RETURNS int AS $$
    UPDATE bodega.pedido_cotizacion_detalle
    SET trabajado = p_trabajado, codigoempleado_trabajo = p_codigoempleado, fecha_trabajado = now()
    WHERE detalleid = p_detalleid
    RETURNING detalleid;
$$ LANGUAGE sql;
