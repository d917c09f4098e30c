-- Schema public: the tables and functions that the Galnelin screens share.

-- 008 GalnelinCore: branches, employees (the user, the handheld PINs) and their authorization levels.
CREATE TABLE public.localidades (
    sucursal varchar PRIMARY KEY,
    descripcion varchar NOT NULL,
    activa boolean NOT NULL DEFAULT true,
    email varchar,
    habilitar_descuentos_sin_tarjeta_lealtad boolean NOT NULL DEFAULT false
);

CREATE TABLE public.empleados (
    codigo_empleado varchar PRIMARY KEY,
    nombre_empleado varchar NOT NULL,
    alias varchar NOT NULL DEFAULT '',
    codigo_cajero varchar NOT NULL DEFAULT ''
);

CREATE TABLE public.empleados_autorizaciones (
    codigo_empleado varchar REFERENCES public.empleados,
    nivel int,
    sucursal varchar REFERENCES public.localidades,
    PRIMARY KEY (codigo_empleado, nivel, sucursal)
);

-- The branch and employee that examples/GalnelinExample/App.config names.
INSERT INTO public.localidades (sucursal, descripcion) VALUES ('01', 'SUCURSAL CENTRAL');
INSERT INTO public.empleados (codigo_empleado, nombre_empleado, alias, codigo_cajero) VALUES ('0001', 'USUARIO DE PRUEBA', 'PRUEBA', '01');

-- 003 Bodega: products and their brands, equivalences and secondary OEM numbers, sellers, stock per branch,
-- suppliers, purchase orders (in transit until received), requisitions between branches and product photos.
CREATE TABLE public.producto_marcas (
    marca varchar PRIMARY KEY
);

CREATE TABLE public.producto (
    codigoproducto varchar PRIMARY KEY,
    descripcion varchar NOT NULL DEFAULT '',
    oem varchar NOT NULL DEFAULT '',
    marca varchar NOT NULL DEFAULT '',
    minimo int NOT NULL DEFAULT 0,
    maximo int NOT NULL DEFAULT 0,
    unidad_venta int NOT NULL DEFAULT 1,
    cantidad_unidades_por_vehiculo int NOT NULL DEFAULT 1,
    temporal boolean NOT NULL DEFAULT false,
    inhabilitado boolean NOT NULL DEFAULT false,
    marcado_para_inhabilitar boolean NOT NULL DEFAULT false,
    codigoempleado_creacion varchar,
    fecha_creacion timestamp NOT NULL DEFAULT now()
);
-- Codes of the temporary products that the contributions create (T000001, T000002 …).
CREATE SEQUENCE public.producto_temporal_seq;

-- Links between two products: E equivalent, C combo, S service, R replacement.
CREATE TABLE public.t_producto_producto (
    registroid serial PRIMARY KEY,
    codigoproducto_b varchar NOT NULL,
    codigoproducto_r varchar NOT NULL,
    cantidad int NOT NULL DEFAULT 0,
    tipo varchar NOT NULL,
    cantidad_b int NOT NULL DEFAULT 0,
    descuento numeric NOT NULL DEFAULT 0
);

CREATE TABLE public.oemsecundario (
    oemsecundarioid serial PRIMARY KEY,
    codigoproducto varchar NOT NULL,
    oem varchar NOT NULL,
    marca varchar NOT NULL,
    codigoproducto_origen varchar,
    usuario_creo varchar
);

CREATE TABLE public.vendedores (
    codigovendedor varchar PRIMARY KEY,
    nombre varchar NOT NULL,
    sucursal varchar
);

-- ruta: a file path or URL of the product's photo.
CREATE TABLE public.producto_foto (
    codigoproducto varchar PRIMARY KEY,
    ruta varchar NOT NULL
);

CREATE TABLE public.inventario (
    sucursal varchar,
    codigoproducto varchar,
    existencia int NOT NULL DEFAULT 0,
    PRIMARY KEY (sucursal, codigoproducto)
);

CREATE TABLE public.proveedores (
    codigoproveedor varchar PRIMARY KEY,
    nombre varchar NOT NULL
);

CREATE TABLE public.producto_proveedor (
    codigoproducto varchar,
    codigoproveedor varchar REFERENCES public.proveedores,
    costo numeric NOT NULL DEFAULT 0,
    PRIMARY KEY (codigoproducto, codigoproveedor)
);

-- A line is in transit while less than its quantity has been received.
CREATE TABLE public.pedidos (
    numero_pedido serial PRIMARY KEY,
    codigoproveedor varchar REFERENCES public.proveedores,
    fecha timestamp NOT NULL DEFAULT now(),
    codigoempleado varchar
);

CREATE TABLE public.pedidos_detalle (
    detallepedidoid serial PRIMARY KEY,
    numero_pedido int NOT NULL REFERENCES public.pedidos,
    codigoproducto varchar NOT NULL,
    cantidad int NOT NULL,
    cantidad_recibida int NOT NULL DEFAULT 0,
    costo numeric NOT NULL DEFAULT 0
);

CREATE TABLE public.requisiciones (
    numero_requisicion serial PRIMARY KEY,
    sucursal_origen varchar NOT NULL,
    sucursal_destino varchar NOT NULL,
    codigo_solicitante varchar,
    codigo_jefe varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE public.requisiciones_detalle (
    id serial PRIMARY KEY,
    numero_requisicion int NOT NULL REFERENCES public.requisiciones,
    codigoproducto varchar NOT NULL,
    cantidad int NOT NULL
);

CREATE FUNCTION public.sp_insert_t_producto_producto(p_codigoproducto_b varchar, p_codigoproducto_r varchar, p_tipo varchar,
        p_cantidad_b int, p_cantidad_r int, p_descuento numeric) RETURNS int AS $$
    INSERT INTO public.t_producto_producto (codigoproducto_b, codigoproducto_r, tipo, cantidad_b, cantidad, descuento)
    VALUES (trim(p_codigoproducto_b), trim(p_codigoproducto_r), p_tipo, p_cantidad_b, p_cantidad_r, p_descuento)
    RETURNING registroid;
$$ LANGUAGE sql;

CREATE FUNCTION public.sp_update_t_producto_producto(p_registroid int, p_codigoproducto_b varchar, p_codigoproducto_r varchar,
        p_tipo varchar, p_cantidad_b int, p_cantidad_r int, p_descuento numeric) RETURNS int AS $$
    UPDATE public.t_producto_producto
    SET codigoproducto_b = trim(p_codigoproducto_b), codigoproducto_r = trim(p_codigoproducto_r), tipo = p_tipo,
        cantidad_b = p_cantidad_b, cantidad = p_cantidad_r, descuento = p_descuento
    WHERE registroid = p_registroid
    RETURNING registroid;
$$ LANGUAGE sql;

CREATE FUNCTION public.sp_delete_t_producto_producto(p_registroid int) RETURNS int AS $$
    DELETE FROM public.t_producto_producto WHERE registroid = p_registroid RETURNING registroid;
$$ LANGUAGE sql;

CREATE FUNCTION public.v2_sp_insertar_oem_secundario(p_codigoproducto varchar, p_oem varchar, p_marca varchar,
        p_usario_creo_oem_sec varchar) RETURNS int AS $$
    INSERT INTO public.oemsecundario (codigoproducto, oem, marca, codigoproducto_origen, usuario_creo)
    VALUES (trim(p_codigoproducto), trim(p_oem), trim(p_marca), trim(p_codigoproducto), p_usario_creo_oem_sec)
    RETURNING oemsecundarioid;
$$ LANGUAGE sql;

CREATE FUNCTION public.sp_update_oem_secundario(p_oemsecundarioid int, p_codigoproducto varchar, p_oem varchar,
        p_marca varchar) RETURNS int AS $$
    UPDATE public.oemsecundario SET codigoproducto = trim(p_codigoproducto), oem = trim(p_oem), marca = trim(p_marca)
    WHERE oemsecundarioid = p_oemsecundarioid
    RETURNING oemsecundarioid;
$$ LANGUAGE sql;

CREATE FUNCTION public.sp_delete_oem_secundario(p_oemsecundarioid int) RETURNS int AS $$
    DELETE FROM public.oemsecundario WHERE oemsecundarioid = p_oemsecundarioid RETURNING oemsecundarioid;
$$ LANGUAGE sql;

-- 008 purchasing list: the row that every list of the product list returns; what the purchasing list keeps of
-- each order line (worked mark, the order analysis' figures) and what the buyer verified of it; the lists of a
-- supplier and of a supplier's order (their products' figures come from punto_reorden).
CREATE TYPE public.fila_listado_productos AS (
    detalleid int, codigoproducto varchar, oem varchar, marca varchar, descripcion varchar, variabilidad numeric,
    cantidad_pedido int, cantidad_inventario int, cantidad_transito int, cantidad_sugerida int, ventas_x_3 numeric,
    es_reemplazo boolean, seleccionar boolean, analizado boolean, numero_aportacion varchar,
    descripcion_aportacion varchar, ultima_fecha_ingreso_stock_seguridad date, color varchar,
    base_denominador numeric, cant_sistema int, id_certificacion int, nivel_certificacion int,
    accion_realizada varchar, id_reporte int);

-- cant_sistema: the quantity that the analysis suggests; base_denominador: the multiple that the line is ordered in.
ALTER TABLE public.pedidos_detalle
    ADD COLUMN seleccionar boolean NOT NULL DEFAULT false,
    ADD COLUMN codigoempleado_selecciono varchar,
    ADD COLUMN analizado boolean NOT NULL DEFAULT false,
    ADD COLUMN cant_sistema int,
    ADD COLUMN base_denominador numeric;

CREATE TABLE public.pedidos_detalle_verificacion (
    detallepedidoid int PRIMARY KEY REFERENCES public.pedidos_detalle,
    codigoproducto varchar NOT NULL,
    oem varchar NOT NULL,
    descripcion varchar NOT NULL,
    cantidad int NOT NULL,
    fecha timestamp NOT NULL DEFAULT now()
);

-- The lines of the supplier's order; an analysed line is LightGreen, the others White.
CREATE FUNCTION public.ft_proc_analizador_pedidos_dashboard_compras_v2(p_codigo_proveedor varchar, p_numero_pedido varchar)
        RETURNS SETOF public.fila_listado_productos AS $$
BEGIN
    RETURN QUERY
    SELECT d.detallepedidoid, d.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, d.cantidad, v.inventario,
           v.transito, v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo, d.seleccionar, d.analizado, NULL::varchar,
           NULL::varchar, NULL::date, (CASE WHEN d.analizado THEN 'LightGreen' ELSE 'White' END)::varchar,
           d.base_denominador, d.cant_sistema, NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM public.pedidos pe
    JOIN public.pedidos_detalle d ON d.numero_pedido = pe.numero_pedido
    LEFT JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = d.codigoproducto
    WHERE pe.codigoproveedor = p_codigo_proveedor AND pe.numero_pedido::varchar = p_numero_pedido
    ORDER BY d.detallepedidoid;
END
$$ LANGUAGE plpgsql;

-- The products that the supplier sells, each with its last line still pending in the supplier's orders (0 when none).
CREATE FUNCTION public.ft_proc_analizador_proveedores_dashboard_compras(p_codigo_proveedor varchar)
        RETURNS SETOF public.fila_listado_productos AS $$
BEGIN
    RETURN QUERY
    SELECT coalesce(d.detallepedidoid, 0), v.codigoproducto, v.oem, v.marca, v.descripcion, v.variabilidad, d.cantidad,
           v.inventario, v.transito, v.cantidad_sugerida, v.ventas_x_3, v.es_reemplazo, coalesce(d.seleccionar, false),
           coalesce(d.analizado, false), NULL::varchar, NULL::varchar, NULL::date,
           (CASE WHEN d.analizado THEN 'LightGreen' ELSE 'White' END)::varchar, d.base_denominador, d.cant_sistema,
           NULL::int, NULL::int, NULL::varchar, NULL::int
    FROM public.producto_proveedor pp
    JOIN punto_reorden.v_producto_compras v ON v.codigoproducto = pp.codigoproducto
    LEFT JOIN LATERAL (SELECT l.* FROM public.pedidos_detalle l JOIN public.pedidos pe ON pe.numero_pedido = l.numero_pedido
                       WHERE pe.codigoproveedor = pp.codigoproveedor AND l.codigoproducto = pp.codigoproducto
                         AND l.cantidad > l.cantidad_recibida
                       ORDER BY l.detallepedidoid DESC LIMIT 1) d ON true
    WHERE pp.codigoproveedor = p_codigo_proveedor
    ORDER BY v.codigoproducto;
END
$$ LANGUAGE plpgsql;

-- Saves what the buyer verified of an order line: its quantity, and its product code unless that is blank (NULL).
CREATE FUNCTION public.ft_guarda_detalle_verificacion_pedido(p_codigoproducto varchar, p_oem varchar, p_descripcion varchar,
        p_cantidadpedido int, p_detalleid int) RETURNS int AS $$
    WITH linea AS (
        UPDATE public.pedidos_detalle SET codigoproducto = coalesce(p_codigoproducto, codigoproducto), cantidad = p_cantidadpedido
        WHERE detallepedidoid = p_detalleid
        RETURNING detallepedidoid, codigoproducto)
    INSERT INTO public.pedidos_detalle_verificacion AS v (detallepedidoid, codigoproducto, oem, descripcion, cantidad)
    SELECT detallepedidoid, codigoproducto, p_oem, p_descripcion, p_cantidadpedido FROM linea
    ON CONFLICT (detallepedidoid) DO UPDATE SET codigoproducto = excluded.codigoproducto, oem = excluded.oem,
        descripcion = excluded.descripcion, cantidad = excluded.cantidad, fecha = now()
    RETURNING v.detallepedidoid;
$$ LANGUAGE sql;

-- Orders the line the system's quantity raised by the percentage, in whole multiples of the denominator (a line
-- that the analysis has not seen has neither, and the update fails).
CREATE FUNCTION public.ft_asigna_cantidad_sugerida_sistema_v2(p_detalle_id int, p_base_denominador numeric,
        p_porcentaje_incremento numeric, p_sugerido_sistema int) RETURNS int AS $$
    UPDATE public.pedidos_detalle
    SET cantidad = (ceil(p_sugerido_sistema * (1 + p_porcentaje_incremento / 100) / p_base_denominador) * p_base_denominador)::int
    WHERE detallepedidoid = p_detalle_id
    RETURNING cantidad;
$$ LANGUAGE sql;
