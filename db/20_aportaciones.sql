-- Schema aportaciones (003 Bodega): the part numbers that the branches' sellers contribute (from the LaserCat
-- catalogue files, by hand, or as lost sales), their review and classification, the temporary products created
-- from them, and what purchasing has worked.
CREATE SCHEMA IF NOT EXISTS aportaciones;

CREATE TABLE aportaciones.estados_aportacion (
    estadoid int PRIMARY KEY,
    descripcion varchar NOT NULL
);
-- The screens set state 1 with detail 1 (no stock) or 2 (stock in some branch) themselves.
INSERT INTO aportaciones.estados_aportacion VALUES (1, 'PENDIENTE'), (2, 'RESUELTA');

CREATE TABLE aportaciones.estados_aportacion_detalle (
    estado_detalle_id int PRIMARY KEY,
    estadoid int NOT NULL REFERENCES aportaciones.estados_aportacion,
    descripcion varchar NOT NULL
);
INSERT INTO aportaciones.estados_aportacion_detalle VALUES
    (1, 1, 'SIN INVENTARIO'), (2, 1, 'CON INVENTARIO'), (3, 2, 'PEDIDO A PROVEEDOR'), (4, 2, 'NO SE PEDIRA');

-- The classification of a part: category, the vehicle class (within a family) and the subclass.
CREATE TABLE aportaciones.categorias (
    codigocategoria varchar PRIMARY KEY,
    descripcion varchar NOT NULL
);

CREATE TABLE aportaciones.clases_vehiculos (
    codigocategoria varchar REFERENCES aportaciones.categorias,
    codigofamilia varchar,
    codigoclase varchar,
    descripcion varchar NOT NULL,
    PRIMARY KEY (codigocategoria, codigofamilia, codigoclase)
);

CREATE TABLE aportaciones.subclases (
    codigofamilia varchar,
    codigocategoria varchar,
    codigoclase varchar,
    codigosubclase varchar,
    descripcion varchar NOT NULL,
    PRIMARY KEY (codigofamilia, codigocategoria, codigoclase, codigosubclase)
);

-- The brands that fit a classification.
CREATE TABLE aportaciones.marcas_sugeridas (
    codigofamilia varchar,
    codigocategoria varchar,
    codigoclase varchar,
    codigosubclase varchar,
    marca varchar,
    PRIMARY KEY (codigofamilia, codigocategoria, codigoclase, codigosubclase, marca)
);

-- One contribution (a file or a manual entry) of a seller (aportante: public.vendedores.codigovendedor).
-- tipo_aportacion: 1 LaserCat, 2 manual.
CREATE TABLE aportaciones.aportaciones (
    archivoid serial PRIMARY KEY,
    tipo_aportacion int NOT NULL,
    aportacion_manual boolean NOT NULL DEFAULT false,
    aportante varchar NOT NULL,
    sucursal varchar NOT NULL,
    fecha timestamp NOT NULL DEFAULT now()
);

-- A contribution arrives pending (state 1, detail 1). trabajada: reviewed in the maintenance; trabajada_compras:
-- worked by purchasing.
CREATE TABLE aportaciones.aportaciones_detalle (
    aportacion_detalle_id serial PRIMARY KEY,
    archivoid int NOT NULL REFERENCES aportaciones.aportaciones,
    numero_parte varchar NOT NULL,
    descripcion varchar NOT NULL DEFAULT '',
    marca varchar NOT NULL DEFAULT '',
    marca_del_vehiculo varchar NOT NULL DEFAULT '',
    version varchar NOT NULL DEFAULT '',
    anio int NOT NULL DEFAULT 0,
    modelo varchar NOT NULL DEFAULT '',
    motor varchar NOT NULL DEFAULT '',
    codigoproducto varchar,
    estadoid int NOT NULL DEFAULT 1 REFERENCES aportaciones.estados_aportacion,
    estado_aportacion_detalle int NOT NULL DEFAULT 1 REFERENCES aportaciones.estados_aportacion_detalle,
    trabajada boolean NOT NULL DEFAULT false,
    trabajada_compras boolean NOT NULL DEFAULT false,
    fecha_hora_posteo timestamp NOT NULL DEFAULT now(),
    codigofamilia varchar NOT NULL DEFAULT '',
    codigocategoria varchar NOT NULL DEFAULT '',
    codigoclase varchar NOT NULL DEFAULT '',
    codigosubclase varchar NOT NULL DEFAULT '',
    observacion varchar NOT NULL DEFAULT '',
    corregida boolean NOT NULL DEFAULT false,
    codigoempleado_corrigio varchar,
    codigoempleado_modifico varchar,
    codigoempleado_trabajo varchar,
    codigoempleado_compras varchar
);

-- Products asked for at a branch and not sold for want of stock.
CREATE TABLE aportaciones.ventas_perdidas (
    id serial PRIMARY KEY,
    codigoproducto varchar NOT NULL,
    cantidad int NOT NULL,
    sucursal varchar NOT NULL,
    codigovendedor varchar NOT NULL,
    fecha timestamp NOT NULL DEFAULT now()
);

-- When the contribution that gave birth to a product was first posted.
CREATE TABLE aportaciones.nacimiento_producto (
    codigoproducto varchar PRIMARY KEY,
    oem varchar NOT NULL,
    marca varchar NOT NULL,
    fecha_aportacion timestamp,
    fecha_registro timestamp NOT NULL DEFAULT now()
);

-- The enabled product whose OEM number (its own or a secondary one) and brand are these.
CREATE FUNCTION aportaciones.sp_devuelve_producto_basado_oem(p_oem varchar, p_marca varchar) RETURNS varchar AS $$
    SELECT p.codigoproducto
    FROM public.producto p
    WHERE NOT p.inhabilitado
      AND (upper(trim(p.oem)) = upper(trim(p_oem)) AND upper(trim(p.marca)) = upper(trim(p_marca))
           OR EXISTS (SELECT 1 FROM public.oemsecundario o
                      WHERE o.codigoproducto = p.codigoproducto
                        AND upper(trim(o.oem)) = upper(trim(p_oem)) AND upper(trim(o.marca)) = upper(trim(p_marca))))
    ORDER BY p.temporal, p.codigoproducto
    LIMIT 1;
$$ LANGUAGE sql;

-- The same, leaving out the given product.
CREATE FUNCTION aportaciones.sp_devuelve_producto_segun_oem(p_codigoproducto varchar, p_oem varchar, p_marca varchar)
        RETURNS varchar AS $$
    SELECT p.codigoproducto
    FROM public.producto p
    WHERE NOT p.inhabilitado AND p.codigoproducto <> trim(p_codigoproducto)
      AND (upper(trim(p.oem)) = upper(trim(p_oem)) AND upper(trim(p.marca)) = upper(trim(p_marca))
           OR EXISTS (SELECT 1 FROM public.oemsecundario o
                      WHERE o.codigoproducto = p.codigoproducto
                        AND upper(trim(o.oem)) = upper(trim(p_oem)) AND upper(trim(o.marca)) = upper(trim(p_marca))))
    ORDER BY p.temporal, p.codigoproducto
    LIMIT 1;
$$ LANGUAGE sql;

-- The stock of the product in all branches.
CREATE FUNCTION aportaciones.sp_devuelve_inventario_total(p_codigoproducto varchar) RETURNS int AS $$
    SELECT coalesce(sum(existencia), 0)::int FROM public.inventario WHERE codigoproducto = trim(p_codigoproducto);
$$ LANGUAGE sql;

-- The contributions not yet reviewed. cadena_ is the product that their part number and brand already name.
CREATE FUNCTION aportaciones.v4_sp_devuelve_detalle_aportaciones_segun_fecha()
        RETURNS TABLE (aportacion_detalle_id int, fecha_hora_posteo timestamp, numero_parte varchar, marca varchar,
                       descripcion varchar, aportante varchar, codigoproducto varchar, estadoid int,
                       estado_aportacion_detalle int, crear_nuevo_producto varchar, editar_producto varchar,
                       ver_foto varchar, aportacionmanual boolean, trabajada boolean, inventario_total int,
                       cadena_ varchar) AS $$
    SELECT d.aportacion_detalle_id, d.fecha_hora_posteo, d.numero_parte, d.marca, d.descripcion,
           coalesce(v.nombre, a.aportante), d.codigoproducto, d.estadoid, d.estado_aportacion_detalle,
           'Crear Producto'::varchar, 'Editar Producto'::varchar, 'Ver Foto'::varchar, a.aportacion_manual, d.trabajada,
           aportaciones.sp_devuelve_inventario_total(coalesce(d.codigoproducto, c.codigo, '')), c.codigo
    FROM aportaciones.aportaciones_detalle d
    JOIN aportaciones.aportaciones a ON a.archivoid = d.archivoid
    LEFT JOIN public.vendedores v ON v.codigovendedor = a.aportante
    CROSS JOIN LATERAL (SELECT aportaciones.sp_devuelve_producto_basado_oem(d.numero_parte, d.marca) AS codigo) c
    WHERE NOT d.trabajada
    ORDER BY d.fecha_hora_posteo, d.aportacion_detalle_id;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.v2_sp_update_estados_aportaciones(p_aportacion_detalle_id int, p_estado_id int,
        p_estado_detalle_id int, p_codigoproducto varchar, p_marca varchar, p_codigo_empleado_modifico varchar)
        RETURNS boolean AS $$
    UPDATE aportaciones.aportaciones_detalle
    SET estadoid = p_estado_id, estado_aportacion_detalle = p_estado_detalle_id,
        codigoproducto = nullif(trim(p_codigoproducto), ''), marca = coalesce(p_marca, marca),
        codigoempleado_modifico = p_codigo_empleado_modifico
    WHERE aportacion_detalle_id = p_aportacion_detalle_id
    RETURNING true;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.sp_update_estados_aportaciones(p_aportacion_detalle_id int, p_estado_id int,
        p_estado_detalle_id int, p_codigoproducto varchar, p_marca varchar) RETURNS boolean AS $$
    SELECT aportaciones.v2_sp_update_estados_aportaciones(p_aportacion_detalle_id, p_estado_id, p_estado_detalle_id,
                                                          p_codigoproducto, p_marca, NULL);
$$ LANGUAGE sql;

-- Marks the contribution as reviewed (p_terminada other than 0) or not.
CREATE FUNCTION aportaciones.sp_update_aportacion_a_terminada(p_idde int, p_emp varchar, p_terminada int)
        RETURNS boolean AS $$
    UPDATE aportaciones.aportaciones_detalle SET trabajada = p_terminada <> 0, codigoempleado_trabajo = p_emp
    WHERE aportacion_detalle_id = p_idde
    RETURNING trabajada;
$$ LANGUAGE sql;

-- The lost sales per product. Processed: a requisition or an order for the product was made on or after the
-- last lost sale.
CREATE FUNCTION aportaciones.v2_ft_carga_detalle_aportaciones()
        RETURNS TABLE (codigoproducto varchar, oem varchar, descripcion varchar, cantidad int,
                       estado_inhabilitacion varchar, aportacion_procesada boolean, id int) AS $$
    SELECT vp.codigoproducto, coalesce(p.oem, ''), coalesce(p.descripcion, ''), sum(vp.cantidad)::int,
           CASE WHEN p.inhabilitado THEN 'INHABILITADO' WHEN p.marcado_para_inhabilitar THEN 'MARCADO PARA INHABILITAR'
                ELSE '' END::varchar,
           EXISTS (SELECT 1 FROM public.requisiciones r JOIN public.requisiciones_detalle rd
                            ON rd.numero_requisicion = r.numero_requisicion
                   WHERE rd.codigoproducto = vp.codigoproducto AND r.fecha >= max(vp.fecha))
           OR EXISTS (SELECT 1 FROM public.pedidos pe JOIN public.pedidos_detalle pd ON pd.numero_pedido = pe.numero_pedido
                      WHERE pd.codigoproducto = vp.codigoproducto AND pe.fecha >= max(vp.fecha)),
           min(vp.id)
    FROM aportaciones.ventas_perdidas vp
    LEFT JOIN public.producto p ON p.codigoproducto = vp.codigoproducto
    GROUP BY vp.codigoproducto, p.oem, p.descripcion, p.inhabilitado, p.marcado_para_inhabilitar
    ORDER BY vp.codigoproducto;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.ft_datos_codigos_aportaciones(p_aportacionid int)
        RETURNS TABLE (codigofamilia varchar, codigocategoria varchar, codigoclase varchar, codigosubclase varchar,
                       descripcion_subclase varchar, marca varchar, observacion varchar, corregida boolean) AS $$
    SELECT d.codigofamilia, d.codigocategoria, d.codigoclase, d.codigosubclase, coalesce(s.descripcion, ''),
           d.marca, d.observacion, d.corregida
    FROM aportaciones.aportaciones_detalle d
    LEFT JOIN aportaciones.subclases s ON s.codigofamilia = d.codigofamilia AND s.codigocategoria = d.codigocategoria
                                     AND s.codigoclase = d.codigoclase AND s.codigosubclase = d.codigosubclase
    WHERE d.aportacion_detalle_id = p_aportacionid;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.sp_devuelve_categorias() RETURNS TABLE (codigocategoria varchar, descripcion varchar) AS $$
    SELECT codigocategoria, descripcion FROM aportaciones.categorias ORDER BY descripcion;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.sp_devuelve_clases_vehiculos(p_codigocategoria varchar)
        RETURNS TABLE (codigofamilia varchar, codigoclase varchar, descripcion varchar) AS $$
    SELECT codigofamilia, codigoclase, descripcion FROM aportaciones.clases_vehiculos
    WHERE codigocategoria = p_codigocategoria ORDER BY descripcion;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.sp_devuelve_marcas_sugeridas(p_codigofamilia varchar, p_codigocategoria varchar,
        p_codigoclase varchar, p_codigosubclase varchar) RETURNS TABLE (marca varchar) AS $$
    SELECT marca FROM aportaciones.marcas_sugeridas
    WHERE codigofamilia = p_codigofamilia AND codigocategoria = p_codigocategoria AND codigoclase = p_codigoclase
      AND codigosubclase = p_codigosubclase
    ORDER BY marca;
$$ LANGUAGE sql;

-- Corrects the classification, part number, brand and observation of a contribution.
CREATE FUNCTION aportaciones.ft_correccion_aportaciones(p_codigofamilia varchar, p_codigocategoria varchar,
        p_codigoclase varchar, p_codigosubclase varchar, p_numeroparte varchar, p_marca varchar, p_observacion varchar,
        aportacionid int, p_codigocorrigio varchar) RETURNS boolean AS $$
    UPDATE aportaciones.aportaciones_detalle
    SET codigofamilia = coalesce(p_codigofamilia, ''), codigocategoria = coalesce(p_codigocategoria, ''),
        codigoclase = coalesce(p_codigoclase, ''), codigosubclase = coalesce(p_codigosubclase, ''),
        numero_parte = trim(p_numeroparte), marca = trim(p_marca), observacion = coalesce(p_observacion, ''),
        corregida = true, codigoempleado_corrigio = p_codigocorrigio
    WHERE aportacion_detalle_id = aportacionid
    RETURNING true;
$$ LANGUAGE sql;

-- Creates a temporary product and links its catalogue OEM number (punto_reorden.partes); returns its code.
CREATE FUNCTION aportaciones.sp_crear_producto_temporal_v2(p_oem varchar, p_descripcion varchar, p_marca varchar,
        p_minimo int, p_maximo int, p_unidad_venta int, p_cantidad_producto_por_vehiculo int,
        p_codigoempleado_creacion varchar, p_oem_catalogo varchar) RETURNS varchar AS $$
DECLARE
    v_codigo varchar := 'T' || lpad(nextval('public.producto_temporal_seq')::text, 6, '0');
BEGIN
    INSERT INTO public.producto (codigoproducto, descripcion, oem, marca, minimo, maximo, unidad_venta,
                                 cantidad_unidades_por_vehiculo, temporal, codigoempleado_creacion)
    VALUES (v_codigo, trim(p_descripcion), trim(p_oem), trim(p_marca), p_minimo, p_maximo, p_unidad_venta,
            p_cantidad_producto_por_vehiculo, true, p_codigoempleado_creacion);
    IF coalesce(trim(p_oem_catalogo), '') <> '' THEN
        PERFORM punto_reorden.ft_proc_crear_parte_producto(v_codigo, p_oem_catalogo, p_marca, p_codigoempleado_creacion);
    END IF;
    RETURN v_codigo;
END;
$$ LANGUAGE plpgsql;

CREATE FUNCTION aportaciones.sp_update_producto_temporal(p_codigoproducto varchar, p_oem varchar, p_descripcion varchar,
        p_marca varchar, p_minimo int, p_maximo int, p_unidad_venta int, p_cantidad_producto_por_vehiculo int,
        p_oem_catalogo varchar) RETURNS boolean AS $$
BEGIN
    UPDATE public.producto
    SET oem = trim(p_oem), descripcion = trim(p_descripcion), marca = trim(p_marca), minimo = p_minimo,
        maximo = p_maximo, unidad_venta = p_unidad_venta, cantidad_unidades_por_vehiculo = p_cantidad_producto_por_vehiculo
    WHERE codigoproducto = trim(p_codigoproducto);
    IF coalesce(trim(p_oem_catalogo), '') <> ''
       AND NOT EXISTS (SELECT 1 FROM punto_reorden.partes WHERE codigoproducto = trim(p_codigoproducto)) THEN
        PERFORM punto_reorden.ft_proc_crear_parte_producto(trim(p_codigoproducto), p_oem_catalogo, p_marca, NULL);
    END IF;
    RETURN FOUND;
END;
$$ LANGUAGE plpgsql;

-- Records the product's birth: the first posting of a contribution with its part number and brand.
CREATE FUNCTION aportaciones.sp_obtener_fecha_nacimiento_aportacion(p_oem varchar, p_marca varchar,
        p_codigoproducto varchar) RETURNS timestamp AS $$
    INSERT INTO aportaciones.nacimiento_producto (codigoproducto, oem, marca, fecha_aportacion)
    SELECT trim(p_codigoproducto), trim(p_oem), trim(p_marca), min(d.fecha_hora_posteo)
    FROM aportaciones.aportaciones_detalle d
    WHERE upper(trim(d.numero_parte)) = upper(trim(p_oem)) AND upper(trim(d.marca)) = upper(trim(p_marca))
    ON CONFLICT (codigoproducto) DO UPDATE SET oem = EXCLUDED.oem, marca = EXCLUDED.marca,
        fecha_aportacion = EXCLUDED.fecha_aportacion, fecha_registro = now()
    RETURNING fecha_aportacion;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.sp_deshabilitar_un_producto_temporal(p_codigoproducto varchar) RETURNS boolean AS $$
    UPDATE public.producto SET inhabilitado = true
    WHERE codigoproducto = trim(p_codigoproducto) AND temporal
    RETURNING true;
$$ LANGUAGE sql;

-- The reviewed contributions posted between the dates, one row per part number, brand and product.
-- trabajada here is purchasing's mark; p_mostrar_todas false leaves out those already worked.
CREATE FUNCTION aportaciones.v3_sp_devuelve_detalle_aportaciones_trabajadas_segun_fecha(p_desde date, p_hasta date,
        p_mostrar_todas boolean)
        RETURNS TABLE (numero_parte varchar, marca varchar, descripcion varchar, codigoproducto varchar,
                       cantidadpedida int, trabajada boolean, aportacion_detalle_id int) AS $$
    SELECT d.numero_parte, d.marca, max(d.descripcion)::varchar, d.codigoproducto, count(*)::int,
           bool_and(d.trabajada_compras), min(d.aportacion_detalle_id)
    FROM aportaciones.aportaciones_detalle d
    WHERE d.trabajada AND d.codigoproducto IS NOT NULL
      AND d.fecha_hora_posteo::date BETWEEN p_desde AND p_hasta
    GROUP BY d.numero_parte, d.marca, d.codigoproducto
    HAVING p_mostrar_todas OR NOT bool_and(d.trabajada_compras)
    ORDER BY d.codigoproducto, d.numero_parte;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.v3_sp_actualiza_estado_aportacion_trabajado_true_o_false(p_trabajada boolean,
        pmarca varchar, pcodigoproducto varchar, oem varchar, p_fecha_i timestamp, p_fecha_f timestamp,
        codigoempleado_compras varchar) RETURNS int AS $$
    WITH marcadas AS (
        UPDATE aportaciones.aportaciones_detalle d
        SET trabajada_compras = p_trabajada, codigoempleado_compras = $7
        WHERE d.marca = pmarca AND d.codigoproducto = pcodigoproducto AND d.numero_parte = $4
          AND d.fecha_hora_posteo::date BETWEEN p_fecha_i::date AND p_fecha_f::date
        RETURNING 1)
    SELECT count(*)::int FROM marcadas;
$$ LANGUAGE sql;

-- The branches for the query, with 'Todas' (no filter) first.
CREATE FUNCTION aportaciones.ft_carga_sucursales_activas() RETURNS TABLE (codigo varchar, sucursal varchar) AS $$
    SELECT NULL::varchar, 'Todas'::varchar
    UNION ALL
    (SELECT l.sucursal, l.descripcion FROM public.localidades l WHERE l.activa ORDER BY l.sucursal);
$$ LANGUAGE sql;

-- The sellers of the branch (all with NULL), with 'Todos' (no filter) first.
CREATE FUNCTION aportaciones.ft_carga_vendedores_consulta_aportaciones(p_sucursal varchar)
        RETURNS TABLE (codigo varchar, nombre varchar) AS $$
    SELECT NULL::varchar, 'Todos'::varchar
    UNION ALL
    (SELECT v.codigovendedor, v.nombre FROM public.vendedores v
     WHERE p_sucursal IS NULL OR v.sucursal = p_sucursal ORDER BY v.nombre);
$$ LANGUAGE sql;

-- LaserCat contributions per branch and contributor between the dates (NULL branch or seller: all).
CREATE FUNCTION aportaciones.ft_carga_data_consulta_aportaciones_laserv2(p_fecha_i timestamp, p_fecha_f timestamp,
        p_sucursal varchar, p_vendedor varchar)
        RETURNS TABLE (sucursal varchar, descripcion varchar, aportante varchar, total int) AS $$
    SELECT a.sucursal, coalesce(l.descripcion, ''), a.aportante, count(*)::int
    FROM aportaciones.aportaciones a
    JOIN aportaciones.aportaciones_detalle d ON d.archivoid = a.archivoid
    LEFT JOIN public.localidades l ON l.sucursal = a.sucursal
    WHERE a.tipo_aportacion = 1 AND a.fecha::date BETWEEN p_fecha_i::date AND p_fecha_f::date
      AND (p_sucursal IS NULL OR a.sucursal = p_sucursal) AND (p_vendedor IS NULL OR a.aportante = p_vendedor)
    GROUP BY a.sucursal, l.descripcion, a.aportante
    ORDER BY a.sucursal, a.aportante;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.ft_carga_aportaciones_manual(p_sucursal varchar, p_vendedor varchar, p_fecha_i timestamp,
        p_fecha_f timestamp)
        RETURNS TABLE (sucursal varchar, descripcion varchar, aportante varchar, total int, codigo_vendedor varchar) AS $$
    SELECT a.sucursal, coalesce(l.descripcion, ''), coalesce(v.nombre, a.aportante), count(*)::int, a.aportante
    FROM aportaciones.aportaciones a
    JOIN aportaciones.aportaciones_detalle d ON d.archivoid = a.archivoid
    LEFT JOIN public.localidades l ON l.sucursal = a.sucursal
    LEFT JOIN public.vendedores v ON v.codigovendedor = a.aportante
    WHERE a.aportacion_manual AND a.fecha::date BETWEEN p_fecha_i::date AND p_fecha_f::date
      AND (p_sucursal IS NULL OR a.sucursal = p_sucursal) AND (p_vendedor IS NULL OR a.aportante = p_vendedor)
    GROUP BY a.sucursal, l.descripcion, v.nombre, a.aportante
    ORDER BY a.sucursal, a.aportante;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.ft_carga_aportaciones_venta_perdida(p_sucursal varchar, p_vendedor varchar,
        p_fecha_i timestamp, p_fecha_f timestamp)
        RETURNS TABLE (codigo_producto varchar, descripcion varchar, vendedor varchar, sucursal varchar, cantidad int,
                       fecha timestamp, codigo_vendedor varchar) AS $$
    SELECT vp.codigoproducto, coalesce(p.descripcion, ''), coalesce(v.nombre, vp.codigovendedor), vp.sucursal,
           vp.cantidad, vp.fecha, vp.codigovendedor
    FROM aportaciones.ventas_perdidas vp
    LEFT JOIN public.producto p ON p.codigoproducto = vp.codigoproducto
    LEFT JOIN public.vendedores v ON v.codigovendedor = vp.codigovendedor
    WHERE vp.fecha::date BETWEEN p_fecha_i::date AND p_fecha_f::date
      AND (p_sucursal IS NULL OR vp.sucursal = p_sucursal) AND (p_vendedor IS NULL OR vp.codigovendedor = p_vendedor)
    ORDER BY vp.fecha, vp.id;
$$ LANGUAGE sql;

-- A manual contribution: one header and its one part.
CREATE FUNCTION aportaciones.sp_insert_aportacion_manual(p_fecha timestamp, p_codigo_vendedor varchar,
        p_sucursal varchar, p_marca varchar, p_oem varchar, p_descripcion varchar, p_nombre_vendedor varchar,
        p_marca_vehiculo varchar, p_version varchar, p_anio int, p_modelo varchar, p_motor varchar)
        RETURNS boolean AS $$
    WITH cabecera AS (
        INSERT INTO aportaciones.aportaciones (tipo_aportacion, aportacion_manual, aportante, sucursal, fecha)
        VALUES (2, true, p_codigo_vendedor, p_sucursal, p_fecha)
        RETURNING archivoid)
    INSERT INTO aportaciones.aportaciones_detalle (archivoid, numero_parte, descripcion, marca, marca_del_vehiculo,
                                                   version, anio, modelo, motor, fecha_hora_posteo)
    SELECT archivoid, trim(p_oem), trim(p_descripcion), trim(p_marca), coalesce(p_marca_vehiculo, ''),
           coalesce(p_version, ''), coalesce(p_anio, 0), coalesce(p_modelo, ''), coalesce(p_motor, ''), p_fecha
    FROM cabecera
    RETURNING true;
$$ LANGUAGE sql;

CREATE FUNCTION aportaciones.sp_carga_vendedores(p_sucursal varchar) RETURNS TABLE (codigo varchar, nombre varchar) AS $$
    SELECT codigovendedor, nombre FROM public.vendedores WHERE sucursal = p_sucursal ORDER BY nombre;
$$ LANGUAGE sql;

-- 008 purchasing list: purchasing's mark on the lost sales that it has worked.
ALTER TABLE aportaciones.ventas_perdidas
    ADD COLUMN trabajada_compras boolean NOT NULL DEFAULT false,
    ADD COLUMN codigoempleado_compras varchar;
