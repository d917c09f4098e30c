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

-- 006 CuentasxCobrar: the cash box. Cashiers and cash boxes, the documents paid or released there (receipts,
-- exchanges and returns, credit and debit notes, besides the invoices), payment methods, payments with their
-- lines and paid documents, credit signatures, annulment marks, print counters and the cash cuts.
CREATE TABLE public.cajeros (
    codigocajero varchar PRIMARY KEY,
    nombrecajero varchar NOT NULL,
    cajaid varchar NOT NULL,
    sucursal varchar NOT NULL
);

CREATE TABLE public.cajas (
    cajaid varchar,
    sucursal varchar,
    abierta boolean NOT NULL DEFAULT false,
    cajeroid varchar,
    fecha_apertura timestamp,
    fecha_cierre timestamp,
    PRIMARY KEY (cajaid, sucursal)
);

-- A closed cash cut of a date: nothing more is posted to it.
CREATE TABLE public.liquidaciones (
    fecha date,
    sucursal varchar,
    cajaid varchar,
    cerrada boolean NOT NULL DEFAULT true,
    PRIMARY KEY (fecha, sucursal, cajaid)
);

-- Pause between print jobs of a branch's cash box, in milliseconds.
CREATE TABLE public.caja_ajustes (
    sucursal varchar PRIMARY KEY,
    delay_ms int NOT NULL DEFAULT 0
);

CREATE TABLE public.b_banco (
    codigobanco int PRIMARY KEY,
    bancodescripcion varchar NOT NULL
);

CREATE TABLE public.b_cuentasbancarias (
    id_numero_cuenta serial PRIMARY KEY,
    numerocuenta varchar NOT NULL,
    codigobanco int NOT NULL REFERENCES public.b_banco
);

CREATE TABLE public.recibos (
    numerorecibo varchar,
    sucursal varchar,
    cliente varchar NOT NULL DEFAULT '',
    fecha timestamp NOT NULL DEFAULT now(),
    monto numeric(14,2) NOT NULL,
    cajaid varchar,
    cajeroid varchar,
    PRIMARY KEY (numerorecibo, sucursal)
);

CREATE TABLE public.cambiosdevoluciones (
    numerodocumento varchar,
    sucursal varchar,
    numerofactura varchar NOT NULL,
    cliente varchar NOT NULL DEFAULT '',
    fecha timestamp NOT NULL DEFAULT now(),
    subtotal numeric(14,2) NOT NULL DEFAULT 0,
    descuento numeric(14,2) NOT NULL DEFAULT 0,
    impuesto numeric(14,2) NOT NULL DEFAULT 0,
    total numeric(14,2) NOT NULL DEFAULT 0,
    cdpendiente boolean NOT NULL DEFAULT true,
    fechacdliberado date,
    cajaid varchar,
    cajeroid varchar,
    cantidad_impresiones int NOT NULL DEFAULT 0,
    PRIMARY KEY (numerodocumento, sucursal)
);

CREATE TABLE public.notascredito (
    numeronota varchar,
    sucursal varchar,
    numerofactura varchar NOT NULL,
    numerocambiodevolucion varchar,
    cliente varchar NOT NULL DEFAULT '',
    fecha timestamp NOT NULL DEFAULT now(),
    monto numeric(14,2) NOT NULL,
    pendiente boolean NOT NULL DEFAULT true,
    fechaliberado date,
    cajaid varchar,
    cajeroid varchar,
    cantidad_impresiones int NOT NULL DEFAULT 0,
    PRIMARY KEY (numeronota, sucursal)
);

CREATE TABLE public.notasdebito (
    numeronota varchar,
    sucursal varchar,
    cliente varchar NOT NULL DEFAULT '',
    cuentacredito varchar,
    fecha timestamp NOT NULL DEFAULT now(),
    monto numeric(14,2) NOT NULL,
    PRIMARY KEY (numeronota, sucursal)
);

-- The document types of the cashier's list.
CREATE TABLE public.tipos_documentos_caja (
    tipo int PRIMARY KEY,
    descripcion varchar NOT NULL
);
INSERT INTO public.tipos_documentos_caja VALUES (1, 'FACTURAS CONTADO'), (2, 'FACTURAS CREDITO'), (3, 'RECIBOS'),
    (4, 'CAMBIOS Y DEVOLUCIONES'), (5, 'NOTAS DE CREDITO'), (6, 'NOTAS DE DEBITO');

-- Payment methods: es_efectivo ones (cash, credit notes, deposits, certificates) go to the cash detail, es_tarjeta ones are cards.
CREATE TABLE public.tipoemisor (
    tipoemisor int PRIMARY KEY,
    descripcion varchar NOT NULL,
    es_efectivo boolean NOT NULL DEFAULT true,
    es_tarjeta boolean NOT NULL DEFAULT false,
    activo boolean NOT NULL DEFAULT true,
    orden int NOT NULL DEFAULT 0
);
INSERT INTO public.tipoemisor VALUES (0, 'EFECTIVO', true, false, true, 1), (1, 'TARJETA DE CREDITO/DEBITO', false, true, true, 2),
    (2, 'CHEQUE', false, false, true, 3), (7, 'NOTA DE CREDITO', true, false, true, 4), (8, 'CERTIFICADO DE REGALO', true, false, true, 5),
    (11, 'DEPOSITO A CUENTA', true, false, true, 6);

CREATE TABLE public.pagos_encabezado (
    id_pago serial PRIMARY KEY,
    documentos varchar NOT NULL,
    sucursal varchar NOT NULL,
    cajaid varchar,
    cajeroid varchar,
    total numeric(14,2) NOT NULL,
    cambio numeric(14,2) NOT NULL DEFAULT 0,
    tipo varchar NOT NULL,
    fecha_posteo date NOT NULL,
    usuario varchar,
    fecha_registro timestamp NOT NULL DEFAULT now()
);

CREATE TABLE public.pagos_detalle (
    id serial PRIMARY KEY,
    id_pago int NOT NULL REFERENCES public.pagos_encabezado,
    tipoemisor int NOT NULL REFERENCES public.tipoemisor,
    monto numeric(14,2) NOT NULL,
    impuesto numeric(14,2) NOT NULL DEFAULT 0,
    comision numeric(14,2) NOT NULL DEFAULT 0,
    codigo_banco int,
    cuenta varchar,
    codigo_emisor_extraf varchar
);

CREATE TABLE public.pagos_documentos (
    id_pago int NOT NULL REFERENCES public.pagos_encabezado,
    numerodocumento varchar NOT NULL,
    tipo varchar NOT NULL,
    sucursal varchar NOT NULL,
    PRIMARY KEY (numerodocumento, tipo, sucursal)
);

-- Credit documents that the customer signed, which posts them without payment.
CREATE TABLE public.documentos_credito_firmados (
    numerodocumento varchar,
    sucursal varchar,
    tipo int,
    fecha_posteo date NOT NULL,
    cajaid varchar,
    cajeroid varchar,
    PRIMARY KEY (numerodocumento, sucursal, tipo)
);

CREATE TABLE public.motivos_anulacion (
    id_motivo serial PRIMARY KEY,
    descripcion varchar NOT NULL
);
INSERT INTO public.motivos_anulacion (descripcion) VALUES ('ERROR EN LA FACTURACION'), ('EL CLIENTE DESISTIO DE LA COMPRA'), ('PRODUCTO SIN EXISTENCIA');

CREATE TABLE public.documentos_anulacion (
    numerodocumento varchar,
    sucursal varchar,
    id_motivo int NOT NULL REFERENCES public.motivos_anulacion,
    observacion varchar NOT NULL DEFAULT '',
    usuario varchar,
    fecha timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (numerodocumento, sucursal)
);

-- Commissions already paid out: a document with one cannot be annulled.
CREATE TABLE public.comisiones_pagadas (
    numerodocumento varchar PRIMARY KEY,
    fecha_pago date NOT NULL DEFAULT current_date
);

CREATE TABLE public.documentos_reimpresiones (
    id serial PRIMARY KEY,
    tipo varchar NOT NULL,
    numerodocumento varchar NOT NULL,
    sucursal varchar,
    usuario varchar,
    fecha timestamp NOT NULL DEFAULT now()
);

-- Invoices whose loyalty points were credited at the cash box.
CREATE TABLE public.facturas_puntos_acreditados (
    numerofactura varchar PRIMARY KEY,
    fecha timestamp NOT NULL DEFAULT now()
);

CREATE TABLE public.tarjetas_banpais_prefijos (
    prefijo varchar PRIMARY KEY
);

-- Where unenrolment e-mails go.
CREATE TABLE public.correos_desenrolamiento (
    correo varchar PRIMARY KEY,
    activo boolean NOT NULL DEFAULT true
);

-- The file storage's address on this machine (the file server of the README's starts).
CREATE TABLE public.configuracion_almacenamiento (
    base_url varchar NOT NULL
);
INSERT INTO public.configuracion_almacenamiento VALUES ('http://127.0.0.1:8089/');

-- The cashier of examples/GalnelinExample/App.config's employee, and the banks.
INSERT INTO public.cajeros VALUES ('01', 'CAJERO DE PRUEBA', '1', '01');
INSERT INTO public.b_banco VALUES (1, 'BANCO ATLANTIDA'), (2, 'BANPAIS');
INSERT INTO public.b_cuentasbancarias (numerocuenta, codigobanco) VALUES ('1100-2233-44', 1), ('2200-3344-55', 2);
INSERT INTO public.tarjetas_banpais_prefijos VALUES ('457322'), ('530121');
INSERT INTO public.correos_desenrolamiento VALUES ('auditoria@empresa.example');

CREATE FUNCTION public.ft_carga_tipos_documentos_caja()
RETURNS TABLE (tipo int, descripcion varchar)
LANGUAGE sql AS $$ SELECT t.tipo, t.descripcion FROM public.tipos_documentos_caja t ORDER BY t.tipo; $$;

-- The documents waiting at the cash box of a branch up to a date: pending cash invoices (1), unsigned credit invoices (2),
-- unpaid receipts (3), unreleased exchanges and returns (4), unreleased credit notes (5), debit notes neither paid nor signed (6).
CREATE FUNCTION public.sp_carga_documentos_pendientes_caja(p_fecha timestamp, p_sucursal char)
RETURNS TABLE (tipo int, numerofactura varchar, valor_1 numeric, valor_2 timestamp, cliente varchar, id_forma_entrega int,
               forma_entrega varchar, forma_pago varchar, tiene_depositos boolean, marcada_anular boolean)
LANGUAGE plpgsql AS $$
DECLARE
    v_sucursal varchar := trim(p_sucursal);
BEGIN
    RETURN QUERY
    SELECT f.tipofactura, f.numerofactura::varchar, f.total, f.fechaemision::timestamp, f.nombrecliente::varchar, f.id_forma_entrega,
           (CASE f.id_forma_entrega WHEN 2 THEN 'AUTOSERVICIO' WHEN 3 THEN 'DOMICILIO' ELSE 'TIENDA' END)::varchar,
           (CASE f.formapago WHEN 2 THEN 'TARJETA DEBITO' WHEN 3 THEN 'TARJETA CREDITO' WHEN 4 THEN 'EXTRA FINANCIAMIENTO' ELSE 'EFECTIVO' END)::varchar,
           EXISTS (SELECT 1 FROM api_facturacion.depositos d WHERE d.numero_factura = f.numerofactura),
           EXISTS (SELECT 1 FROM public.documentos_anulacion a WHERE a.numerodocumento = f.numerofactura AND a.sucursal = f.sucursal)
    FROM public.facturas f
    WHERE f.sucursal = v_sucursal AND NOT f.anulada AND f.fechaemision::date <= p_fecha::date
      AND ((f.tipofactura = 1 AND f.pendiente)
        OR (f.tipofactura = 2 AND NOT EXISTS (SELECT 1 FROM public.documentos_credito_firmados s WHERE s.numerodocumento = f.numerofactura AND s.sucursal = f.sucursal AND s.tipo = 2)))
    UNION ALL
    SELECT 3, r.numerorecibo, r.monto, r.fecha, r.cliente, 1, 'TIENDA', 'EFECTIVO', false, false
    FROM public.recibos r
    WHERE r.sucursal = v_sucursal AND r.fecha::date <= p_fecha::date
      AND NOT EXISTS (SELECT 1 FROM public.pagos_documentos p WHERE p.numerodocumento = r.numerorecibo AND p.tipo = 'REC' AND p.sucursal = r.sucursal)
    UNION ALL
    SELECT 4, c.numerodocumento, c.total, c.fecha, c.cliente, 1, 'TIENDA', 'EFECTIVO', false, false
    FROM public.cambiosdevoluciones c
    WHERE c.sucursal = v_sucursal AND c.cdpendiente AND c.fecha::date <= p_fecha::date
    UNION ALL
    SELECT 5, n.numeronota, n.monto, n.fecha, n.cliente, 1, 'TIENDA', 'EFECTIVO', false, false
    FROM public.notascredito n
    WHERE n.sucursal = v_sucursal AND n.pendiente AND n.fecha::date <= p_fecha::date
    UNION ALL
    SELECT 6, d.numeronota, d.monto, d.fecha, d.cliente, 1, 'TIENDA', 'EFECTIVO', false, false
    FROM public.notasdebito d
    WHERE d.sucursal = v_sucursal AND d.fecha::date <= p_fecha::date
      AND NOT EXISTS (SELECT 1 FROM public.pagos_documentos p WHERE p.numerodocumento = d.numeronota AND p.tipo = 'N/D' AND p.sucursal = d.sucursal)
      AND NOT EXISTS (SELECT 1 FROM public.documentos_credito_firmados s WHERE s.numerodocumento = d.numeronota AND s.sucursal = d.sucursal AND s.tipo = 6)
    ORDER BY 1, 4;
END $$;

CREATE FUNCTION public.v4_sp_carga_facturas_contado_pendientes(p_fecha timestamp, p_sucursal char)
RETURNS TABLE (tipo int, numerofactura varchar, valor_1 numeric, valor_2 timestamp, cliente varchar, id_forma_entrega int,
               forma_entrega varchar, forma_pago varchar, tiene_depositos boolean, marcada_anular boolean)
LANGUAGE sql AS $$ SELECT * FROM public.sp_carga_documentos_pendientes_caja(p_fecha, p_sucursal) d WHERE d.tipo = 1; $$;

CREATE FUNCTION public.ft_hay_liquidacion_cerrada_para_esta_fecha_y_sucursal(p_fecha date, p_sucursal varchar, p_cajaid varchar)
RETURNS boolean LANGUAGE sql AS $$
    SELECT EXISTS (SELECT 1 FROM public.liquidaciones l WHERE l.fecha = p_fecha AND l.sucursal = p_sucursal AND l.cajaid = p_cajaid AND l.cerrada);
$$;

CREATE FUNCTION public.ft_abrir_cerrar_caja(p_cajaid varchar, p_sucursal varchar, p_cajeroid varchar, p_abrir boolean)
RETURNS boolean LANGUAGE sql AS $$
    INSERT INTO public.cajas AS c (cajaid, sucursal, abierta, cajeroid, fecha_apertura, fecha_cierre)
    VALUES (p_cajaid, p_sucursal, p_abrir, p_cajeroid, CASE WHEN p_abrir THEN now() END, CASE WHEN NOT p_abrir THEN now() END)
    ON CONFLICT (cajaid, sucursal) DO UPDATE SET abierta = p_abrir, cajeroid = p_cajeroid,
        fecha_apertura = CASE WHEN p_abrir THEN now() ELSE c.fecha_apertura END,
        fecha_cierre = CASE WHEN NOT p_abrir THEN now() ELSE c.fecha_cierre END
    RETURNING abierta;
$$;

CREATE FUNCTION public.ft_liberar_cambiodevolucion(p_numero_cambiodevolucion varchar, p_fecha_liberado date)
RETURNS void LANGUAGE sql AS $$
    UPDATE public.cambiosdevoluciones SET cdpendiente = false, fechacdliberado = p_fecha_liberado WHERE numerodocumento = p_numero_cambiodevolucion;
$$;

CREATE FUNCTION public.ft_liberar_notacredito(p_sucursal varchar, p_numeronota varchar, p_fechaliberado date, p_caja varchar, p_cajero varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE public.notascredito SET pendiente = false, fechaliberado = p_fechaliberado, cajaid = p_caja, cajeroid = p_cajero
    WHERE numeronota = p_numeronota AND sucursal = p_sucursal;
$$;

-- The invoice of a credit note, the loyalty customer of that invoice ('' when none), the points that the note takes back
-- (its amount, times the invoice's points factor when it has one), and whether the invoice's points were credited.
CREATE FUNCTION public.ft_devuelve_numerofactura_de_nc(p_numero_notacredito varchar, p_sucursal varchar)
RETURNS TABLE (numerofactura varchar, cliente_lealtad varchar, puntos varchar, puntos_acreditados boolean)
LANGUAGE plpgsql AS $$
BEGIN
    RETURN QUERY
    SELECT f.numerofactura::varchar,
           coalesce(coalesce(nullif(f.cliente_exclusivo_id, 0), nullif(f.cliente_experto_id, 0))::varchar, ''),
           round(n.monto * CASE WHEN f.factor_multiplicador_puntos > 0 THEN f.factor_multiplicador_puntos ELSE 1 END)::int::varchar,
           EXISTS (SELECT 1 FROM public.facturas_puntos_acreditados a WHERE a.numerofactura = f.numerofactura)
    FROM public.notascredito n JOIN public.facturas f ON f.numerofactura = n.numerofactura
    WHERE n.numeronota = p_numero_notacredito AND n.sucursal = p_sucursal;
END $$;

CREATE FUNCTION public.ft_devuelve_cambiodevolucion_de_nc(p_numero_notacredito varchar, p_sucursal varchar)
RETURNS varchar LANGUAGE sql AS $$
    SELECT n.numerocambiodevolucion FROM public.notascredito n WHERE n.numeronota = p_numero_notacredito AND n.sucursal = p_sucursal;
$$;

-- The documents of a branch that wait for their first print.
CREATE FUNCTION public.sp_devuelve_documento_pendiente_imprimir(sucursal varchar, tipodocumento varchar)
RETURNS SETOF varchar LANGUAGE plpgsql AS $$
BEGIN
    IF tipodocumento = 'FACTURAS_TALLER' THEN
        RETURN QUERY SELECT f.numerofactura::varchar FROM public.facturas f
            WHERE f.sucursal = $1 AND f.numeroordentrabajo IS NOT NULL AND f.cantidad_impresiones = 0 AND NOT f.anulada ORDER BY 1;
    ELSIF tipodocumento = 'FACTURAS_CREDITO' THEN
        RETURN QUERY SELECT f.numerofactura::varchar FROM public.facturas f
            WHERE f.sucursal = $1 AND f.tipofactura = 2 AND f.cantidad_impresiones = 0 AND NOT f.anulada ORDER BY 1;
    ELSIF tipodocumento = 'NOTAS_CREDITO' THEN
        RETURN QUERY SELECT n.numeronota FROM public.notascredito n WHERE n.sucursal = $1 AND n.cantidad_impresiones = 0 ORDER BY 1;
    ELSIF tipodocumento = 'CAMBIOS_DEVOLUCIONES' THEN
        RETURN QUERY SELECT c.numerodocumento FROM public.cambiosdevoluciones c WHERE c.sucursal = $1 AND c.cantidad_impresiones = 0 ORDER BY 1;
    END IF;
END $$;

CREATE FUNCTION public.ft_incrementar_impresiones_documento(p_tipo varchar, p_numero varchar, p_sucursal varchar, p_reimpresion boolean, p_usuario varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
    v_filas int;
BEGIN
    IF p_tipo = 'CambioDevolucion' THEN
        UPDATE public.cambiosdevoluciones SET cantidad_impresiones = cantidad_impresiones + 1 WHERE numerodocumento = p_numero AND sucursal = p_sucursal;
    ELSE
        UPDATE public.notascredito SET cantidad_impresiones = cantidad_impresiones + 1 WHERE numeronota = p_numero AND sucursal = p_sucursal;
    END IF;
    GET DIAGNOSTICS v_filas = ROW_COUNT;
    IF v_filas > 0 AND p_reimpresion THEN
        INSERT INTO public.documentos_reimpresiones (tipo, numerodocumento, sucursal, usuario) VALUES (p_tipo, p_numero, p_sucursal, p_usuario);
    END IF;
    RETURN v_filas > 0;
END $$;

CREATE FUNCTION public.sp_devuelve_ajuste_delay_impresora_caja(sucursal varchar)
RETURNS int LANGUAGE sql AS $$
    SELECT coalesce((SELECT a.delay_ms FROM public.caja_ajustes a WHERE a.sucursal = $1), 0);
$$;

CREATE FUNCTION public.sp_devuelve_nombre_cajero(p_cajero_id varchar)
RETURNS varchar LANGUAGE sql AS $$ SELECT c.nombrecajero FROM public.cajeros c WHERE c.codigocajero = p_cajero_id; $$;

CREATE FUNCTION public.v2_dev_true_comision_pagada(p_num_cambiodev varchar)
RETURNS boolean LANGUAGE sql AS $$ SELECT EXISTS (SELECT 1 FROM public.comisiones_pagadas c WHERE c.numerodocumento = p_num_cambiodev); $$;

CREATE FUNCTION public.ft_marcar_documento_anular(p_numero_documento varchar, p_sucursal varchar, p_id_motivo int, p_observacion varchar, p_usuario varchar)
RETURNS boolean LANGUAGE sql AS $$
    INSERT INTO public.documentos_anulacion (numerodocumento, sucursal, id_motivo, observacion, usuario)
    VALUES (p_numero_documento, p_sucursal, p_id_motivo, p_observacion, p_usuario) RETURNING true;
$$;

CREATE FUNCTION public.ft_firmar_documento_credito(p_numero_documento varchar, p_sucursal varchar, p_fecha_posteo date, p_tipo_documento int,
                                                   p_cajaid varchar, p_cajeroid varchar)
RETURNS boolean LANGUAGE sql AS $$
    INSERT INTO public.documentos_credito_firmados VALUES (p_numero_documento, p_sucursal, p_tipo_documento, p_fecha_posteo, p_cajaid, p_cajeroid)
    RETURNING true;
$$;

-- Points of an invoice, or of the invoice that an exchange or return comes from, go to a loyalty customer only.
CREATE FUNCTION public.ft_verifica_factura_aplica_puntos_cliente_lealtad(p_numerofactura varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    RETURN coalesce((SELECT f.cliente_exclusivo_id > 0 OR f.cliente_experto_id > 0 FROM public.facturas f
                     WHERE f.numerofactura = p_numerofactura
                        OR f.numerofactura = (SELECT c.numerofactura FROM public.cambiosdevoluciones c WHERE c.numerodocumento = p_numerofactura LIMIT 1)
                     LIMIT 1), false);
END $$;

CREATE FUNCTION public.ft_mant_actualiza_puntos_acreditado_factura_cliente_lealtad(p_numerofactura varchar)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO public.facturas_puntos_acreditados (numerofactura) VALUES (p_numerofactura) ON CONFLICT DO NOTHING;
$$;

CREATE FUNCTION public.ft_tarjeta_aplica_descuento_banpais(p_numero_tarjeta varchar)
RETURNS boolean LANGUAGE sql AS $$
    SELECT EXISTS (SELECT 1 FROM public.tarjetas_banpais_prefijos t WHERE p_numero_tarjeta LIKE t.prefijo || '%');
$$;

-- Takes the active Banpais promotion's percent off the invoice's total, once; returns the new total.
CREATE FUNCTION public.ft_aplicar_descuento_banpais_en_facturas(p_numero_factura varchar)
RETURNS numeric LANGUAGE plpgsql AS $$
DECLARE
    v_porcentaje numeric := (SELECT p.porcentaje FROM lealtad.promocion_banpais p WHERE p.activa ORDER BY p.id DESC LIMIT 1);
    v_total numeric;
BEGIN
    IF v_porcentaje IS NULL THEN RAISE EXCEPTION 'No hay promoción Banpais activa'; END IF;
    INSERT INTO lealtad.facturas_descuento_banpais (numerofactura, porcentaje) VALUES (p_numero_factura, v_porcentaje);
    UPDATE public.facturas SET descuento = descuento + round(total * v_porcentaje / 100, 2),
                               total = total - round(total * v_porcentaje / 100, 2),
                               saldo = saldo - round(total * v_porcentaje / 100, 2)
    WHERE numerofactura = p_numero_factura RETURNING total INTO v_total;
    RETURN v_total;
END $$;

CREATE FUNCTION public.v3_sp_update_caja_cajero_fact(p_numerofact varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE public.facturas SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerofactura = p_numerofact;
END $$;

CREATE FUNCTION public.v2_sp_update_caja_cajero_rec(p_numerofact varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS void LANGUAGE sql AS $$ UPDATE public.recibos SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerorecibo = p_numerofact; $$;

CREATE FUNCTION public.v2_sp_update_caja_cajero_cd(p_numerocd varchar, p_cajaid varchar, p_cajeroid varchar)
RETURNS void LANGUAGE sql AS $$
    UPDATE public.cambiosdevoluciones SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numerodocumento = p_numerocd;
$$;

CREATE FUNCTION public.ft_actualiza_caja_cajero_nota_credito(p_cajaid varchar, p_cajeroid varchar, p_num_nota varchar)
RETURNS void LANGUAGE sql AS $$ UPDATE public.notascredito SET cajaid = p_cajaid, cajeroid = p_cajeroid WHERE numeronota = p_num_nota; $$;

CREATE FUNCTION public.ft_vendedor_es_call_center(p_codigovendedor varchar, p_ticket_id int)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    RETURN coalesce(p_ticket_id, 0) > 0 OR EXISTS (SELECT 1 FROM public.televentas_ticket t WHERE t.codigovendedor = p_codigovendedor);
END $$;

CREATE FUNCTION public.ft_guardar_pago_encabezado(p_documentos varchar, p_sucursal varchar, p_cajaid varchar, p_cajeroid varchar,
                                                  p_total numeric, p_cambio numeric, p_tipo varchar, p_fecha_posteo date, p_usuario varchar)
RETURNS int LANGUAGE sql AS $$
    INSERT INTO public.pagos_encabezado (documentos, sucursal, cajaid, cajeroid, total, cambio, tipo, fecha_posteo, usuario)
    VALUES (p_documentos, p_sucursal, p_cajaid, p_cajeroid, p_total, p_cambio, p_tipo, p_fecha_posteo, p_usuario) RETURNING id_pago;
$$;

CREATE FUNCTION public.ft_guardar_pago_detalle(p_id_pago int, p_tipoemisor int, p_monto numeric, p_impuesto numeric, p_comision numeric,
                                               p_codigo_banco int, p_cuenta varchar, p_codigo_emisor_extraf varchar)
RETURNS int LANGUAGE sql AS $$
    INSERT INTO public.pagos_detalle (id_pago, tipoemisor, monto, impuesto, comision, codigo_banco, cuenta, codigo_emisor_extraf)
    VALUES (p_id_pago, p_tipoemisor, p_monto, p_impuesto, p_comision, p_codigo_banco, p_cuenta, p_codigo_emisor_extraf) RETURNING id;
$$;

-- A paid invoice is no longer pending; a paid exchange or return is released.
CREATE FUNCTION public.ft_guardar_documento_pagado(p_id_pago int, p_numero_documento varchar, p_tipo varchar, p_sucursal varchar)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO public.pagos_documentos VALUES (p_id_pago, p_numero_documento, p_tipo, p_sucursal);
    IF p_tipo = 'FACT' THEN
        UPDATE public.facturas SET pendiente = false, saldo = 0 WHERE numerofactura = p_numero_documento AND sucursal = p_sucursal;
    ELSIF p_tipo = 'C/D' THEN
        UPDATE public.cambiosdevoluciones SET cdpendiente = false WHERE numerodocumento = p_numero_documento AND sucursal = p_sucursal;
    END IF;
    RETURN true;
END $$;

-- How an invoice was paid: the lines of its payments.
CREATE FUNCTION public.ft_consulta_forma_pago_factura(p_numero_factura varchar)
RETURNS TABLE (fecha_posteo date, cajaid varchar, cajeroid varchar, forma_pago varchar, monto numeric, impuesto numeric, comision numeric, cuenta varchar)
LANGUAGE sql AS $$
    SELECT e.fecha_posteo, e.cajaid, e.cajeroid, t.descripcion, d.monto, d.impuesto, d.comision, d.cuenta
    FROM public.pagos_documentos p
    JOIN public.pagos_encabezado e ON e.id_pago = p.id_pago
    JOIN public.pagos_detalle d ON d.id_pago = e.id_pago
    JOIN public.tipoemisor t ON t.tipoemisor = d.tipoemisor
    WHERE p.numerodocumento = p_numero_factura AND p.tipo = 'FACT'
    ORDER BY d.id;
$$;

CREATE FUNCTION public.ft_get_correos_enviar_desenrolamiento()
RETURNS varchar LANGUAGE sql AS $$
    SELECT string_agg(c.correo, ';' ORDER BY c.correo) FROM public.correos_desenrolamiento c WHERE c.activo;
$$;

CREATE FUNCTION public.ft_proc_devulve_bancos_asociados_galnelin()
RETURNS TABLE (id_numero_cuenta int, cuenta_banco varchar, nombre varchar)
LANGUAGE sql AS $$
    SELECT c.id_numero_cuenta, c.numerocuenta, b.bancodescripcion
    FROM public.b_cuentasbancarias c JOIN public.b_banco b ON b.codigobanco = c.codigobanco ORDER BY c.numerocuenta;
$$;
