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
-- The example's branch sends its requisitions from this address.
UPDATE public.localidades SET email = 'sucursal01@galnelin.local' WHERE sucursal = '01' AND email IS NULL;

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
