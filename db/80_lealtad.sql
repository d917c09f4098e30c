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
