-- Schema lista_precios (008 purchasing list): the certification level of each product's price-list data, and the
-- levels that employees report (with what they did), which purchasing audits as right or wrong.
CREATE SCHEMA IF NOT EXISTS lista_precios;

CREATE TABLE lista_precios.certificaciones (
    id_certificacion serial PRIMARY KEY,
    codigoproducto varchar NOT NULL,
    nivel_certificacion int NOT NULL
);

-- resultado: 1 right, 0 wrong, NULL while it waits for the audit.
CREATE TABLE lista_precios.certificaciones_reportadas (
    id_reporte serial PRIMARY KEY,
    id_certificacion int NOT NULL REFERENCES lista_precios.certificaciones,
    nivel_certificacion int NOT NULL,
    accion_realizada varchar NOT NULL,
    codigoempleado_reporto varchar,
    fecha timestamp NOT NULL DEFAULT now(),
    resultado int,
    codigoempleado_audito varchar,
    fecha_auditoria timestamp
);

-- The reported levels still to audit.
CREATE FUNCTION lista_precios.ft_obtener_lista_certificaciones_reportadas() RETURNS SETOF public.fila_listado_productos AS $$
    SELECT r.id_reporte, c.codigoproducto, p.oem, p.marca, p.descripcion, NULL::numeric, NULL::int, NULL::int, NULL::int,
           NULL::int, NULL::numeric, false, false, false, NULL::varchar, NULL::varchar, NULL::date, 'White'::varchar,
           NULL::numeric, NULL::int, c.id_certificacion, r.nivel_certificacion, r.accion_realizada, r.id_reporte
    FROM lista_precios.certificaciones_reportadas r
    JOIN lista_precios.certificaciones c ON c.id_certificacion = r.id_certificacion
    LEFT JOIN public.producto p ON p.codigoproducto = c.codigoproducto
    WHERE r.resultado IS NULL
    ORDER BY r.id_reporte;
$$ LANGUAGE sql;

-- The audit of a pending report of this level: a right level becomes the certification's level. Returns the message
-- to show, or no row when the report is not pending at this level.
CREATE FUNCTION lista_precios.cert_auditar_certificaciones_v2(p_nivel int, p_empleado varchar, p_resultado int, p_id_reporte int)
        RETURNS TABLE (mensaje varchar) AS $$
    WITH auditado AS (
        UPDATE lista_precios.certificaciones_reportadas
        SET resultado = p_resultado, codigoempleado_audito = p_empleado, fecha_auditoria = now()
        WHERE id_reporte = p_id_reporte AND nivel_certificacion = p_nivel AND resultado IS NULL
        RETURNING id_certificacion, nivel_certificacion),
    certificado AS (
        UPDATE lista_precios.certificaciones c SET nivel_certificacion = a.nivel_certificacion
        FROM auditado a
        WHERE c.id_certificacion = a.id_certificacion AND p_resultado = 1
        RETURNING c.id_certificacion)
    SELECT ('Nivel ' || a.nivel_certificacion || ' de la certificación ' || a.id_certificacion || ' auditado como '
            || CASE WHEN p_resultado = 1 THEN 'correcto' ELSE 'incorrecto' END || '.')::varchar
    FROM auditado a;
$$ LANGUAGE sql;
