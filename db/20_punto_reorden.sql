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

-- 008 purchasing list.
-- The reorder figures of each product, as the monthly reorder run leaves them: the variability of its monthly sales
-- (coefficient; type 1 low, 2 medium low, 3 high, 4 medium high, 5 extreme, now and the month before), its sales
-- of the last three months and the quantity that the run suggests to have.
CREATE TABLE punto_reorden.indicadores_producto (
    codigoproducto varchar PRIMARY KEY,
    variabilidad numeric NOT NULL DEFAULT 0,
    tipo_variabilidad int NOT NULL DEFAULT 1,
    tipo_variabilidad_anterior int NOT NULL DEFAULT 1,
    ventas_x_3 numeric NOT NULL DEFAULT 0,
    cantidad_sugerida int NOT NULL DEFAULT 0
);

-- The bags of products that the run leaves to purchasing: STOCK_SEGURIDAD (stock down to the safety level),
-- NIVEL_GAP (stock over the gap level), CAMBIO_TENDENCIA, CAMBIO_VARIABILIDAD and SIN_SUGERENCIA (first received
-- less than three months ago). fecha_ingreso: when it entered the bag; seleccionar: worked by purchasing.
CREATE TABLE punto_reorden.bolson_productos (
    detalleid serial PRIMARY KEY,
    bolson varchar NOT NULL,
    codigoproducto varchar NOT NULL,
    fecha_ingreso date NOT NULL DEFAULT current_date,
    seleccionar boolean NOT NULL DEFAULT false,
    codigoempleado varchar,
    fecha_seleccion timestamp
);

-- A product's figures for the lists: stock of all branches, quantity pending on orders, whether it replaces another.
CREATE VIEW punto_reorden.v_producto_compras AS
SELECT p.codigoproducto, p.oem, p.marca, p.descripcion, p.unidad_venta,
       coalesce(i.variabilidad, 0) AS variabilidad, coalesce(i.ventas_x_3, 0) AS ventas_x_3,
       coalesce(i.cantidad_sugerida, 0) AS cantidad_sugerida, i.tipo_variabilidad, i.tipo_variabilidad_anterior,
       (SELECT coalesce(sum(n.existencia), 0)::int FROM public.inventario n WHERE n.codigoproducto = p.codigoproducto) AS inventario,
       (SELECT coalesce(sum(d.cantidad - d.cantidad_recibida), 0)::int FROM public.pedidos_detalle d
        WHERE d.codigoproducto = p.codigoproducto AND d.cantidad > d.cantidad_recibida) AS transito,
       EXISTS (SELECT 1 FROM public.t_producto_producto r WHERE r.codigoproducto_r = p.codigoproducto AND r.tipo = 'R') AS es_reemplazo
FROM public.producto p
LEFT JOIN punto_reorden.indicadores_producto i ON i.codigoproducto = p.codigoproducto;

-- The products of a bag, with their variability type now and before (NULL: any).
CREATE FUNCTION punto_reorden.ft_listar_bolson(p_bolson varchar, p_tipo_variabilidad int, p_tipo_variabilidad_anterior int)
        RETURNS SETOF public.fila_listado_productos AS $$
    SELECT b.detalleid, v.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, NULL::int, v.inventario,
           v.transito, v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo, b.seleccionar, false, NULL::varchar,
           NULL::varchar, b.fecha_ingreso, (CASE WHEN b.seleccionar THEN 'LightGreen' ELSE 'White' END)::varchar,
           NULL::numeric, NULL::int, NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM punto_reorden.bolson_productos b
    JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = b.codigoproducto
    WHERE b.bolson = p_bolson
      AND (p_tipo_variabilidad IS NULL OR v.tipo_variabilidad = p_tipo_variabilidad)
      AND (p_tipo_variabilidad_anterior IS NULL OR v.tipo_variabilidad_anterior = p_tipo_variabilidad_anterior)
    ORDER BY b.detalleid;
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_view_bolson_productos_stock_seguridad_v2() RETURNS SETOF public.fila_listado_productos AS $$
    SELECT * FROM punto_reorden.ft_listar_bolson('STOCK_SEGURIDAD', NULL, NULL);
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_view_bolson_productos_cambio_tendencias_v2() RETURNS SETOF public.fila_listado_productos AS $$
    SELECT * FROM punto_reorden.ft_listar_bolson('CAMBIO_TENDENCIA', NULL, NULL);
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_view_bolson_productos_cambio_variabilidad_v2(p_variabilidad_nuevo int, p_variabilidad_anterior int)
        RETURNS SETOF public.fila_listado_productos AS $$
    SELECT * FROM punto_reorden.ft_listar_bolson('CAMBIO_VARIABILIDAD', p_variabilidad_nuevo, p_variabilidad_anterior);
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_view_bolson_productos_sin_sugerencia_cant_pedir() RETURNS SETOF public.fila_listado_productos AS $$
    SELECT * FROM punto_reorden.ft_listar_bolson('SIN_SUGERENCIA', NULL, NULL);
$$ LANGUAGE sql;

-- The gap-level bag for one variability type, as order detail: the stock over the suggested quantity, in %.
CREATE FUNCTION punto_reorden.ft_view_bolson_productos_sobre_nivel_gap(p_tipo_variabilidad int)
        RETURNS TABLE (detalleid int, codigoproducto varchar, oem varchar, marca varchar, cant_pedido int, cant_sistema int,
                       porcentaje_diferencia numeric, seleccionar boolean, es_reemplazo boolean,
                       ultima_fecha_ingreso_stock_seguridad date, base_denominador numeric) AS $$
    SELECT b.detalleid, b.codigoproducto, b.oem, b.marca, b.cantidad_transito, b.cantidad_sugerida,
           round((b.cantidad_inventario - b.cantidad_sugerida) * 100.0 / nullif(b.cantidad_sugerida, 0), 2), b.seleccionar,
           b.es_reemplazo, b.ultima_fecha_ingreso_stock_seguridad, v.unidad_venta::numeric
    FROM punto_reorden.ft_listar_bolson('NIVEL_GAP', p_tipo_variabilidad, NULL) b
    JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = b.codigoproducto;
$$ LANGUAGE sql;

-- Marks a product of the bag as worked by the employee, or unmarks it; returns how many rows changed.
CREATE FUNCTION punto_reorden.ft_marcar_bolson(p_bolson varchar, p_detalleid int, p_usuario varchar, p_seleccion boolean)
        RETURNS int AS $$
    WITH marcado AS (
        UPDATE punto_reorden.bolson_productos SET seleccionar = p_seleccion, codigoempleado = p_usuario, fecha_seleccion = now()
        WHERE detalleid = p_detalleid AND bolson = p_bolson
        RETURNING 1)
    SELECT count(*)::int FROM marcado;
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_mant_check_bolson_productos_stock_seguridad(p_detalleid int, p_usuario varchar, p_seleccion boolean)
        RETURNS int AS $$
    SELECT punto_reorden.ft_marcar_bolson('STOCK_SEGURIDAD', p_detalleid, p_usuario, p_seleccion);
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_mant_check_bolson_productos_gap(p_detalleid int, p_usuario varchar, p_seleccion boolean)
        RETURNS int AS $$
    SELECT punto_reorden.ft_marcar_bolson('NIVEL_GAP', p_detalleid, p_usuario, p_seleccion);
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_mant_check_bolson_cambios_tendencia(p_detalleid int, p_usuario varchar, p_seleccion boolean)
        RETURNS int AS $$
    SELECT punto_reorden.ft_marcar_bolson('CAMBIO_TENDENCIA', p_detalleid, p_usuario, p_seleccion);
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_mant_check_bolson_cambios_variabilidad(p_detalleid int, p_usuario varchar, p_seleccion boolean)
        RETURNS int AS $$
    SELECT punto_reorden.ft_marcar_bolson('CAMBIO_VARIABILIDAD', p_detalleid, p_usuario, p_seleccion);
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_mant_check_bolson_productos_sin_sugerencia(p_detalle_id int, p_usuario varchar, p_seleccion boolean)
        RETURNS int AS $$
    SELECT punto_reorden.ft_marcar_bolson('SIN_SUGERENCIA', p_detalle_id, p_usuario, p_seleccion);
$$ LANGUAGE sql;

-- The products that the branches reported as lost sales, one row per product (its first report's id); worked when
-- all its reports are.
CREATE FUNCTION punto_reorden.ft_view_bolson_productos_ventas_perdidas() RETURNS SETOF public.fila_listado_productos AS $$
    SELECT min(vp.id), v.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, NULL::int, v.inventario,
           v.transito, v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo, bool_and(vp.trabajada_compras), false,
           NULL::varchar, NULL::varchar, NULL::date,
           (CASE WHEN bool_and(vp.trabajada_compras) THEN 'LightGreen' ELSE 'White' END)::varchar,
           NULL::numeric, NULL::int, NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM aportaciones.ventas_perdidas vp
    JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = vp.codigoproducto
    GROUP BY v.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, v.inventario, v.transito,
             v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo
    ORDER BY v.codigoproducto;
$$ LANGUAGE sql;

-- Marks (or unmarks) every lost sale of the product of this report as worked by the employee.
CREATE FUNCTION punto_reorden.ft_mant_check_bolson_producto_aportados_venta_perdida(p_seleccion boolean, p_usuario varchar,
        p_detalle_id int) RETURNS int AS $$
    WITH marcadas AS (
        UPDATE aportaciones.ventas_perdidas SET trabajada_compras = p_seleccion, codigoempleado_compras = p_usuario
        WHERE codigoproducto = (SELECT codigoproducto FROM aportaciones.ventas_perdidas WHERE id = p_detalle_id)
        RETURNING 1)
    SELECT count(*)::int FROM marcadas;
$$ LANGUAGE sql;

-- The reviewed contributions with a product posted between the dates, one row per part number, brand and product,
-- made at least p_minimo times (numero_aportacion: the contributions). Without p_mostrar_todo, only those still to
-- work and those that this employee worked.
CREATE FUNCTION punto_reorden.ft_listar_aportaciones(p_fecha_desde date, p_fecha_hasta date, p_mostrar_todo boolean,
        p_codigoempleado varchar, p_minimo int) RETURNS SETOF public.fila_listado_productos AS $$
    SELECT min(d.aportacion_detalle_id), d.codigoproducto, d.numero_parte, d.marca, max(v.descripcion), max(v.variabilidad),
           NULL::int, max(v.inventario), max(v.transito), max(v.cantidad_sugerida), max(v.ventas_x_3), bool_or(v.es_reemplazo),
           bool_and(d.trabajada_compras), false, string_agg(DISTINCT d.archivoid::varchar, ', ')::varchar,
           max(d.descripcion), NULL::date, (CASE WHEN bool_and(d.trabajada_compras) THEN 'LightGreen' ELSE 'White' END)::varchar,
           NULL::numeric, NULL::int, NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM aportaciones.aportaciones_detalle d
    LEFT JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = d.codigoproducto
    WHERE d.trabajada AND d.codigoproducto IS NOT NULL AND d.fecha_hora_posteo::date BETWEEN p_fecha_desde AND p_fecha_hasta
    GROUP BY d.numero_parte, d.marca, d.codigoproducto
    HAVING count(*) >= p_minimo
       AND (p_mostrar_todo OR NOT bool_and(d.trabajada_compras) OR bool_or(d.codigoempleado_compras = p_codigoempleado))
    ORDER BY d.codigoproducto, d.numero_parte;
$$ LANGUAGE sql;

CREATE FUNCTION punto_reorden.ft_view_detalle_aportaciones_segun_fecha_v3(p_fecha_desde date, p_fecha_hasta date,
        p_mostrar_todo boolean, p_codigoempleado varchar) RETURNS SETOF public.fila_listado_productos AS $$
    SELECT * FROM punto_reorden.ft_listar_aportaciones(p_fecha_desde, p_fecha_hasta, p_mostrar_todo, p_codigoempleado, 1);
$$ LANGUAGE sql;

-- The same, only for parts contributed more than once.
CREATE FUNCTION punto_reorden.ft_view_detalle_aportaciones_duplicadosv2(p_fecha_desde date, p_fecha_hasta date,
        p_mostrar_todos boolean, p_codigoempleado varchar) RETURNS SETOF public.fila_listado_productos AS $$
    SELECT * FROM punto_reorden.ft_listar_aportaciones(p_fecha_desde, p_fecha_hasta, p_mostrar_todos, p_codigoempleado, 2);
$$ LANGUAGE sql;

-- The lines of the warehouse's quotation; a worked line is LightGreen.
CREATE FUNCTION punto_reorden.ft_view_productos_en_cotizacion(p_numero_cotizacion int) RETURNS SETOF public.fila_listado_productos AS $$
    SELECT c.detalleid, v.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, NULL::int, v.inventario,
           v.transito, v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo, c.trabajado, false, c.numero_cotizacion::varchar,
           NULL::varchar, NULL::date, (CASE WHEN c.trabajado THEN 'LightGreen' ELSE 'White' END)::varchar,
           NULL::numeric, NULL::int, NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM bodega.pedido_cotizacion_detalle c
    JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = c.codigoproducto
    WHERE c.numero_cotizacion = p_numero_cotizacion
    ORDER BY c.detalleid;
$$ LANGUAGE sql;

-- The order analysis: each line of a product with reorder figures gets the quantity that the system suggests
-- (the suggested stock less the stock and the other pending orders) and its sales unit as the multiple to order in.
CREATE FUNCTION punto_reorden.ft_proc_analisis_pedido(p_codigoproveedor varchar, p_numero_pedido varchar)
        RETURNS SETOF public.fila_listado_productos AS $$
    UPDATE public.pedidos_detalle d
    SET analizado = true, base_denominador = v.unidad_venta,
        cant_sistema = greatest(v.cantidad_sugerida - v.inventario - (v.transito - greatest(d.cantidad - d.cantidad_recibida, 0)), 0)
    FROM public.pedidos pe, punto_reorden.v_producto_compras v, punto_reorden.indicadores_producto i
    WHERE pe.numero_pedido = d.numero_pedido AND pe.codigoproveedor = p_codigoproveedor
      AND pe.numero_pedido::varchar = p_numero_pedido AND v.codigoproducto = d.codigoproducto
      AND i.codigoproducto = d.codigoproducto;
    SELECT * FROM public.ft_proc_analizador_pedidos_dashboard_compras_v2(p_codigoproveedor, p_numero_pedido);
$$ LANGUAGE sql;

-- The products that the invoices of the date sold (void ones aside).
CREATE FUNCTION punto_reorden.ft_view_productos_vendidos_por_fecha(p_fecha date) RETURNS SETOF public.fila_listado_productos AS $$
BEGIN
    RETURN QUERY
    SELECT 0, v.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, NULL::int, v.inventario, v.transito,
           v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo, false, false, NULL::varchar, NULL::varchar, NULL::date,
           'White'::varchar, NULL::numeric, NULL::int, NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM punto_reorden.v_producto_compras v
    WHERE EXISTS (SELECT 1 FROM public.facturas f JOIN public.facturasdetalle d ON d.numerofactura = f.numerofactura
                  WHERE d.codigoproducto = v.codigoproducto AND f.fechaemision::date = p_fecha AND NOT f.anulada)
    ORDER BY v.codigoproducto;
END
$$ LANGUAGE plpgsql;
