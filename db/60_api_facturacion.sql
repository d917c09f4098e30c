-- Schema api_facturacion (006): deposits that customers make through the payment button to pay an invoice, with the
-- receipt's image in the file storage (public.configuracion_almacenamiento), and their review (1 pending, 2 validated, 3 rejected).
CREATE SCHEMA api_facturacion;

CREATE TABLE api_facturacion.depositos (
    id_deposito serial PRIMARY KEY,
    numero_factura varchar NOT NULL,
    numero_referencia varchar NOT NULL DEFAULT '',
    id_numero_cuenta int REFERENCES public.b_cuentasbancarias,
    monto numeric(14,2) NOT NULL,
    monto_utilizar numeric(14,2) NOT NULL,
    deposito_reutilizado boolean NOT NULL DEFAULT false,
    fecha_deposito date,
    observacion varchar NOT NULL DEFAULT '',
    filename varchar NOT NULL DEFAULT '',
    id_estado int NOT NULL DEFAULT 1,
    codigoempleado_reviso varchar,
    fecha_revision timestamp
);

CREATE FUNCTION api_facturacion.ft_proc_obtener_total_depositos(p_numero_factura varchar)
RETURNS TABLE (monto numeric, monto_utilizar numeric, deposito_reutilizado boolean, numero_cuenta varchar, codigo_banco int)
LANGUAGE sql AS $$
    SELECT d.monto, d.monto_utilizar, d.deposito_reutilizado, c.numerocuenta, c.codigobanco
    FROM api_facturacion.depositos d LEFT JOIN public.b_cuentasbancarias c ON c.id_numero_cuenta = d.id_numero_cuenta
    WHERE d.numero_factura = p_numero_factura AND d.id_estado <> 3 ORDER BY d.id_deposito;
$$;

-- The deposit's id comes as text from the review screen.
CREATE FUNCTION api_facturacion.ft_proc_obtener_deposito_para_validar(p_id_deposito varchar)
RETURNS TABLE (numero_referencia varchar, id_numero_cuenta int, monto numeric, fecha_deposito timestamp, observacion varchar,
               base_url varchar, filename varchar, id_estado int)
LANGUAGE sql AS $$
    SELECT d.numero_referencia, coalesce(d.id_numero_cuenta, 0), d.monto, coalesce(d.fecha_deposito, '0001-01-01')::timestamp, d.observacion,
           (SELECT a.base_url FROM public.configuracion_almacenamiento a LIMIT 1) || 'depositos_pago_facturas/', d.filename, d.id_estado
    FROM api_facturacion.depositos d WHERE d.id_deposito = p_id_deposito::int;
$$;

-- The date comes as the screen's text, day first; its date part is taken.
CREATE FUNCTION api_facturacion.ft_proc_validar_deposito(p_id_deposito int, p_referencia varchar, p_id_numero_cuenta int, p_monto numeric,
                                                         p_fecha_deposito varchar, p_codigoempleado varchar)
RETURNS boolean LANGUAGE sql AS $$
    UPDATE api_facturacion.depositos SET numero_referencia = p_referencia, id_numero_cuenta = p_id_numero_cuenta, monto = p_monto,
        fecha_deposito = split_part(trim(p_fecha_deposito), ' ', 1)::date, id_estado = 2, codigoempleado_reviso = p_codigoempleado, fecha_revision = now()
    WHERE id_deposito = p_id_deposito RETURNING true;
$$;

CREATE FUNCTION api_facturacion.ft_proc_rechazar_deposito(p_id_deposito int, p_observacion varchar, p_codigoempleado varchar)
RETURNS boolean LANGUAGE sql AS $$
    UPDATE api_facturacion.depositos SET observacion = p_observacion, id_estado = 3, codigoempleado_reviso = p_codigoempleado, fecha_revision = now()
    WHERE id_deposito = p_id_deposito RETURNING true;
$$;

CREATE FUNCTION api_facturacion.ft_proc_actualizar_filename_deposito(p_id_deposito varchar, p_filename_nuevo varchar)
RETURNS boolean LANGUAGE sql AS $$
    UPDATE api_facturacion.depositos SET filename = p_filename_nuevo WHERE id_deposito = p_id_deposito::int RETURNING true;
$$;
