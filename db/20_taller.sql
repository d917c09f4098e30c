-- Schema taller (workshop): the vehicle catalogue.
CREATE SCHEMA IF NOT EXISTS taller;

-- 003 Bodega: brands with their versions, models per year, engines, specifications (model and engine), vehicles,
-- the suspension types of an engine and the parts catalogue's groups and subgroups per engine.
CREATE TABLE taller.marca (
    marcaid serial PRIMARY KEY,
    marca varchar NOT NULL,
    version varchar NOT NULL
);

CREATE TABLE taller.modelo (
    modeloid serial PRIMARY KEY,
    marcaid int NOT NULL REFERENCES taller.marca,
    anio int NOT NULL,
    modelo varchar NOT NULL,
    estilo varchar NOT NULL DEFAULT ''
);

CREATE TABLE taller.modelomotor (
    modelomotorid serial PRIMARY KEY,
    motor varchar NOT NULL
);

CREATE TABLE taller.especificacion (
    especificacionid serial PRIMARY KEY,
    modeloid int NOT NULL REFERENCES taller.modelo,
    modelomotorid int NOT NULL REFERENCES taller.modelomotor
);

CREATE TABLE taller.vehiculo (
    vehiculoid serial PRIMARY KEY,
    especificacionid int NOT NULL REFERENCES taller.especificacion
);

CREATE TABLE taller.tipo_suspencion (
    tipo_suspencion_id serial PRIMARY KEY,
    modelomotorid int NOT NULL REFERENCES taller.modelomotor,
    tipo_suspencion varchar NOT NULL
);

CREATE TABLE taller.catalogo_grupos (
    grupoid serial PRIMARY KEY,
    grupo varchar NOT NULL
);

CREATE TABLE taller.catalogo_subgrupos (
    subgrupoid serial PRIMARY KEY,
    grupoid int NOT NULL REFERENCES taller.catalogo_grupos,
    subgrupo varchar NOT NULL
);

CREATE TABLE taller.catalogo_modelomotor_subgrupos (
    modelomotorid int REFERENCES taller.modelomotor,
    subgrupoid int REFERENCES taller.catalogo_subgrupos,
    PRIMARY KEY (modelomotorid, subgrupoid)
);

-- The engines of a model.
CREATE FUNCTION taller.tools_catalogo_busqueda_modelomotor(p_modeloid int) RETURNS TABLE (modelomotorid int, motor varchar) AS $$
    SELECT DISTINCT mm.modelomotorid, mm.motor
    FROM taller.especificacion e JOIN taller.modelomotor mm ON mm.modelomotorid = e.modelomotorid
    WHERE e.modeloid = p_modeloid
    ORDER BY mm.motor;
$$ LANGUAGE sql;

CREATE FUNCTION taller.tools_catalogo_busqueda_grupos(p_modelomotorid int) RETURNS TABLE (grupoid int, grupo varchar) AS $$
    SELECT DISTINCT g.grupoid, g.grupo
    FROM taller.catalogo_modelomotor_subgrupos ms
    JOIN taller.catalogo_subgrupos s ON s.subgrupoid = ms.subgrupoid
    JOIN taller.catalogo_grupos g ON g.grupoid = s.grupoid
    WHERE ms.modelomotorid = p_modelomotorid
    ORDER BY g.grupo;
$$ LANGUAGE sql;

CREATE FUNCTION taller.tools_catalogo_busqueda_subgrupos(p_modelomotorid int, p_grupoid int)
        RETURNS TABLE (subgrupoid int, subgrupo varchar) AS $$
    SELECT s.subgrupoid, s.subgrupo
    FROM taller.catalogo_modelomotor_subgrupos ms JOIN taller.catalogo_subgrupos s ON s.subgrupoid = ms.subgrupoid
    WHERE ms.modelomotorid = p_modelomotorid AND s.grupoid = p_grupoid
    ORDER BY s.subgrupo;
$$ LANGUAGE sql;

CREATE FUNCTION taller.sp_devuelve_suspenciones_segun_modelomotor(p_modelomotorid int)
        RETURNS TABLE (tipo_suspencion_id int, modelomotorid int, tipo_suspencion varchar) AS $$
    SELECT tipo_suspencion_id, modelomotorid, tipo_suspencion FROM taller.tipo_suspencion
    WHERE modelomotorid = p_modelomotorid ORDER BY tipo_suspencion;
$$ LANGUAGE sql;

-- 005 invoicing: work orders and the jobs suggested on them, which a quote can take as its lines.
CREATE TABLE taller.ordentrabajo (
    ordentrabajoid serial PRIMARY KEY,
    sucursal varchar NOT NULL,
    placa varchar NOT NULL DEFAULT '',
    cliente_exclusivo_id int,
    nombrecliente_enfactura varchar NOT NULL DEFAULT '',
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE taller.trabajosugerido (
    trabajosugeridoid serial PRIMARY KEY,
    ordentrabajoid int NOT NULL REFERENCES taller.ordentrabajo,
    codigoproducto varchar NOT NULL,
    descripcion varchar NOT NULL,
    cantidadsugerida numeric(14,2) NOT NULL,
    precio numeric(14,2) NOT NULL,
    descuento numeric(14,2) NOT NULL DEFAULT 0,
    permitir_cambio_precio boolean NOT NULL DEFAULT false,
    permitir_cambio_descuento boolean NOT NULL DEFAULT false,
    en_ordentrabajo boolean NOT NULL DEFAULT false,
    fila_padre_ordentrabajodetalleid int
);
