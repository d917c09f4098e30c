-- Schema contabilidad (006): the types of cash vouchers the cash box may issue.
CREATE SCHEMA contabilidad;

CREATE TABLE contabilidad.tipos_vale (
    tipo int PRIMARY KEY,
    descripcion varchar NOT NULL,
    habilitado boolean NOT NULL DEFAULT true
);
INSERT INTO contabilidad.tipos_vale VALUES (0, 'DEPOSITO CAJA DE SEGURIDAD', true), (1, 'EFECTIVO CORTE DE CAJA', true), (2, 'FALTANTE', true),
    (3, 'PRESTAMO A EMPLEADO', true), (4, 'GASTOS Y COMPRAS', true);

CREATE FUNCTION contabilidad.ft_carga_tipos_de_vale_habilitados()
RETURNS TABLE (tipo int, descripcion varchar)
LANGUAGE sql AS $$ SELECT t.tipo, t.descripcion FROM contabilidad.tipos_vale t WHERE t.habilitado ORDER BY t.tipo; $$;
