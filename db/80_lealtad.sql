-- Schema lealtad (008): loyalty raffles, their prizes, the tickets customers get and the prizes tickets win.
CREATE SCHEMA lealtad;

CREATE TABLE lealtad.sorteo (
    sorteo_id serial PRIMARY KEY,
    sorteo_descripcion varchar NOT NULL,
    fecha_inicio date NOT NULL,
    fecha_fin date NOT NULL,
    monto_para_participar numeric(12,2) NOT NULL CHECK (monto_para_participar > 0),
    fecha_sorteo timestamp NOT NULL,
    imagen bytea,
    aplica_exclusivo boolean NOT NULL DEFAULT false,
    aplica_experto boolean NOT NULL DEFAULT false,
    sorteo_activo boolean NOT NULL DEFAULT true,
    fechas_sorteo varchar NOT NULL DEFAULT '',
    aplica_todos_clientes boolean NOT NULL DEFAULT true
);

CREATE TABLE lealtad.sorteo_premios (
    premio_id serial PRIMARY KEY,
    descripcion_premio varchar NOT NULL,
    cantidad int NOT NULL DEFAULT 1,
    entregado boolean NOT NULL DEFAULT false,
    sorteo_id int NOT NULL REFERENCES lealtad.sorteo,
    activo boolean NOT NULL DEFAULT true
);

CREATE TABLE lealtad.boletos (
    numero_boleto serial PRIMARY KEY,
    cliente_id int NOT NULL,
    sucursal varchar NOT NULL REFERENCES public.localidades,
    numero_documento varchar NOT NULL,
    sorteo_id int NOT NULL REFERENCES lealtad.sorteo,
    nulo boolean NOT NULL DEFAULT false,
    fecha_emision timestamp NOT NULL DEFAULT now(),
    id_contacto int NOT NULL DEFAULT 0
);

CREATE TABLE lealtad.premios_ganados (
    numero_boleto int PRIMARY KEY REFERENCES lealtad.boletos,
    premio_id int NOT NULL REFERENCES lealtad.sorteo_premios
);

CREATE FUNCTION lealtad.ft_obtener_boleto(p_numero_boleto varchar, p_sorteo_id int)
RETURNS TABLE (numero_boleto varchar, cliente_id int, sucursal varchar, numero_documento varchar, sorteo_id int,
               nulo boolean, fecha_emision timestamp, id_contacto int)
LANGUAGE sql AS $$
    SELECT b.numero_boleto::varchar, b.cliente_id, b.sucursal, b.numero_documento, b.sorteo_id, b.nulo,
           b.fecha_emision, b.id_contacto
    FROM lealtad.boletos b WHERE b.numero_boleto::varchar = p_numero_boleto AND b.sorteo_id = p_sorteo_id;
$$;

CREATE FUNCTION lealtad.sp_devuelve_premio_ganado(p_numero_boleto int)
RETURNS TABLE (premio_id int, descripcion_premio varchar)
LANGUAGE sql AS $$
    SELECT g.premio_id, p.descripcion_premio
    FROM lealtad.premios_ganados g JOIN lealtad.sorteo_premios p ON p.premio_id = g.premio_id
    WHERE g.numero_boleto = p_numero_boleto;
$$;

-- 005 invoicing: the loyalty customers of the exclusive (tipo_cliente 1) and expert (2) cards.
CREATE TABLE lealtad.clientes (
    cliente_id serial PRIMARY KEY,
    tipo_cliente int NOT NULL,
    numero_tarjeta varchar NOT NULL UNIQUE,
    nombre varchar NOT NULL,
    cedula varchar NOT NULL DEFAULT '',
    rtn varchar NOT NULL DEFAULT '',
    bbpin varchar NOT NULL DEFAULT '',
    telefono varchar NOT NULL DEFAULT '',
    correo varchar NOT NULL DEFAULT '',
    porcentaje_descuento numeric(6,2) NOT NULL DEFAULT 0,
    aplica_ccp boolean NOT NULL DEFAULT false
);
-- 006 CuentasxCobrar: loyalty points posted at the cash box, the Banpais card promotion, raffle tickets for
-- payments, and the configuration of the cloud matching service used to enrol and unenrol expert customers.
CREATE TABLE lealtad.movimientos_puntos (
    id serial PRIMARY KEY,
    cliente_id int NOT NULL,
    numero_documento varchar NOT NULL,
    puntos int NOT NULL,
    tipo_documento varchar NOT NULL,
    concepto varchar NOT NULL,
    sucursal varchar,
    descripcion varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE lealtad.promocion_banpais (
    id serial PRIMARY KEY,
    porcentaje numeric(5,2) NOT NULL,
    activa boolean NOT NULL DEFAULT true
);

CREATE TABLE lealtad.facturas_descuento_banpais (
    numerofactura varchar PRIMARY KEY,
    porcentaje numeric(5,2) NOT NULL,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE lealtad.configuracion_api_cloudabis (
    api_url varchar NOT NULL,
    app_key varchar NOT NULL,
    customer_key varchar NOT NULL,
    secret_key varchar NOT NULL,
    engine_name varchar NOT NULL
);
-- The matching service's stand-in on this machine (see README, Stand-ins).
INSERT INTO lealtad.configuracion_api_cloudabis VALUES ('http://127.0.0.1:8090/', 'galnelin-app', 'GALNELIN', 'galnelin-secreto', 'FingerPrint');

CREATE FUNCTION lealtad.ft_registrar_movimiento_puntos(p_cliente_id int, p_numero_documento varchar, p_puntos int, p_tipo_documento varchar,
                                                       p_concepto varchar, p_sucursal varchar, p_descripcion varchar)
RETURNS boolean LANGUAGE sql AS $$
    INSERT INTO lealtad.movimientos_puntos (cliente_id, numero_documento, puntos, tipo_documento, concepto, sucursal, descripcion)
    VALUES (p_cliente_id, p_numero_documento, p_puntos, p_tipo_documento, p_concepto, p_sucursal, p_descripcion) RETURNING true;
$$;

-- The invoice that an exchange or return was made from.
CREATE FUNCTION lealtad.sp_devuelve_factura_referencia(numerodocumentocd varchar, sucursal varchar)
RETURNS varchar LANGUAGE sql AS $$
    SELECT c.numerofactura FROM public.cambiosdevoluciones c WHERE c.numerodocumento = $1 AND c.sucursal = $2;
$$;

CREATE FUNCTION lealtad.ft_devulve_promocion_banpais_activo(p_numero_factura varchar)
RETURNS boolean LANGUAGE sql AS $$
    SELECT EXISTS (SELECT 1 FROM lealtad.promocion_banpais p WHERE p.activa)
       AND NOT EXISTS (SELECT 1 FROM lealtad.facturas_descuento_banpais f WHERE f.numerofactura = p_numero_factura);
$$;

CREATE FUNCTION lealtad.ft_devuelve_promocion_banpais_aplicado(p_numero_factura varchar)
RETURNS boolean LANGUAGE sql AS $$ SELECT EXISTS (SELECT 1 FROM lealtad.facturas_descuento_banpais f WHERE f.numerofactura = p_numero_factura); $$;

-- The branch's raffle running today (0 when none).
CREATE FUNCTION lealtad.sp_devuelve_sorteo_activo_para_sucursal(p_sucursal varchar)
RETURNS int LANGUAGE sql AS $$
    SELECT coalesce((SELECT s.sorteo_id FROM lealtad.sorteo s
                     WHERE s.sorteo_activo AND current_date BETWEEN s.fecha_inicio AND s.fecha_fin ORDER BY s.sorteo_id DESC LIMIT 1), 0);
$$;

-- A new ticket of the raffle for the customer, earned by the document; returns its number.
CREATE FUNCTION lealtad.sp_crear_boleto_para_cliente_v2(p_sucursal varchar, p_numero_documento varchar, p_sorteo_id int, p_cliente_id int)
RETURNS varchar LANGUAGE sql AS $$
    INSERT INTO lealtad.boletos (cliente_id, sucursal, numero_documento, sorteo_id)
    VALUES (p_cliente_id, p_sucursal, p_numero_documento, p_sorteo_id) RETURNING numero_boleto::varchar;
$$;

CREATE FUNCTION lealtad.ft_view_configuracion_api_cloudabis_enrolar_clientes_expertos()
RETURNS TABLE (api_url varchar, app_key varchar, customer_key varchar, secret_key varchar, engine_name varchar)
LANGUAGE sql AS $$ SELECT c.api_url, c.app_key, c.customer_key, c.secret_key, c.engine_name FROM lealtad.configuracion_api_cloudabis c; $$;
