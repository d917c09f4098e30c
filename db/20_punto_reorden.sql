-- Schema punto_reorden: the purchasing side (reorder points, the part numbers catalogue).
CREATE SCHEMA IF NOT EXISTS punto_reorden;

-- 003 Bodega: the catalogue's part numbers (OEM number and brand) and the product each one is linked to.
CREATE TABLE punto_reorden.partes (
    id_parte serial PRIMARY KEY,
    numero_parte varchar NOT NULL,
    marca varchar NOT NULL,
    codigoproducto varchar NOT NULL,
    codigoempleado varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

-- The catalogue OEM number of the product, once a part has been linked to it.
CREATE FUNCTION punto_reorden.ft_proc_obtiene_oem_catalogo_producto(p_codigoproducto varchar)
        RETURNS TABLE (oem varchar, marca varchar, id_parte int) AS $$
    SELECT numero_parte, marca, id_parte FROM punto_reorden.partes
    WHERE codigoproducto = trim(p_codigoproducto)
    ORDER BY id_parte
    LIMIT 1;
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_proc_crear_parte_producto(p_codigoproducto varchar, p_oem varchar, p_marca varchar,
        p_codigoempleado varchar) RETURNS int AS $$
    INSERT INTO punto_reorden.partes (numero_parte, marca, codigoproducto, codigoempleado)
    VALUES (trim(p_oem), trim(p_marca), trim(p_codigoproducto), p_codigoempleado)
    RETURNING id_parte;
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_proc_valida_existencia_parte(p_oem varchar, p_marca varchar)
        RETURNS TABLE (numero_parte varchar, marca varchar, id_parte int, codigoproducto varchar) AS $$
    SELECT p.numero_parte, p.marca, p.id_parte, p.codigoproducto FROM punto_reorden.partes p
    WHERE upper(p.numero_parte) = upper(trim(p_oem)) AND upper(p.marca) = upper(trim(p_marca));
$$ LANGUAGE sql;
